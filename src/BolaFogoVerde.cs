/*
 * Explodes the green fireball: calls tremor, detaches and shows the particle object, and removes
 * this script and the collider. It also stops the listed emitters, destroys the listed objects and
 * scripts, and adds SystemDestroy twice, the first with time 5.
 */
using UnityEngine;

public class BolaFogoVerde : bolaFogo {
	public GameObject ExplosaoParticulas;
	public ParticleSystem[] particulasParar;
	public GameObject[] destroy;
	public MonoBehaviour[] destroyScrits;
	public override void Explosao(){
		tremor();
		ExplosaoParticulas.SetActive (true);
		ExplosaoParticulas.transform.parent = null;
		Destroy (this);
		gameObject.AddComponent<SystemDestroy>().time=5;
		Destroy(gameObject.collider2D);
		foreach(ParticleSystem p in particulasParar){
			p.enableEmission=false;
		}
		foreach(GameObject o in destroy){
			Destroy(o);
		}
		foreach(MonoBehaviour s in destroyScrits){
			Destroy(s);
		}
		gameObject.AddComponent<SystemDestroy>();
	}
}
