/*
 * Inflates a bubble for about two seconds, rising and growing 0.6% per frame up to scale 1. After
 * 0.4 s it enables its collider and sorting layer ID 1, then removes this script. With crescer
 * false it does that setup at once.
 */
using UnityEngine;

public class BolhaVida : Monstro {
	public bool crescer=true;
	private float time=0;

	// Use this for initialization
	void Start () {
		if (!crescer) {
			gameObject.transform.collider2D.enabled=true;
			gameObject.GetComponent<SpriteRenderer>().sortingLayerID=1;
			Destroy (this);
		}
	}

	void LateUpdate(){
		if (crescer) {
			if (time>2){
				Destroy (this);
			}else{
				time+=Time.deltaTime;//controle de inflação
				transform.Translate (0,5*Time.deltaTime,0);
				if (transform.localScale.x<1f){
					transform.localScale*=1.006f;
				}
				if (time>0.4){
					gameObject.transform.collider2D.enabled=true;
					gameObject.GetComponent<SpriteRenderer>().sortingLayerID=1;
				}
			}
		}



	}
}
