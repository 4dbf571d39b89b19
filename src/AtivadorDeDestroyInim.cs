/*
 * Adds a SensorDestroyInimigos to this object when a listed enemy enters or stays in the trigger.
 * A collider carrying ParteInimigo is first resolved to its parent enemy through GetPai.
 */
using UnityEngine;

public class AtivadorDeDestroyInim : MonoBehaviour {
	public GameObject[] inimigosAtivar;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D c){
		ativa(c);
	}
	void OnTriggerStay2D(Collider2D c){
		ativa(c);
	}
	void ativa(Collider2D c){
		GameObject obj=c.gameObject;
		if (obj.gameObject.GetComponent<ParteInimigo>()){
			obj=c.gameObject.GetComponent<ParteInimigo>().GetPai();
		}
		foreach (GameObject inimigo in inimigosAtivar){
			if (inimigo==obj){
				gameObject.AddComponent<SensorDestroyInimigos>();
				return;
			}
		}
	}
}
