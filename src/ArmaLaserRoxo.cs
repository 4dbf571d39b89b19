/*
 * Keeps a purple laser weapon dormant until Dispara detaches it and restarts its mover, ray
 * emission, ray colliders and this component. Once armed, touching anything not tagged robo,
 * neutroMissel or AnulaMissel destroys the parent, spawns explosions and reveals ObjetosAtivar.
 */
using UnityEngine;

public class ArmaLaserRoxo : MonoBehaviour {
	public GameObject explosao;
	public laserRoxo[] raios;
	public GameObject[] ObjetosAtivar;

	// Use this for initialization
	void Start () {
		(gameObject.transform.parent.GetComponent("andarFixo")as andarFixo).enabled=false;	
		enabled=false;
		foreach (laserRoxo l in raios){
			l.particleSystem.enableEmission=false; 
		}
		foreach (GameObject o in ObjetosAtivar){
			o.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//Detect Collisions
	void OnTriggerEnter2D(Collider2D c){
		// Unity still sends trigger messages to disabled components, so this check is what keeps
		// the weapon inert before Dispara.
		if (enabled==true) {
			if (c.tag!="robo"  && c.tag!="neutroMissel" 
			    && c.tag!="AnulaMissel"  ){
				Destroy (gameObject.transform.parent.gameObject);
				Instantiate(explosao,transform.position,transform.rotation);
				foreach(laserRoxo r in raios){
					r.Explode();
				}
				foreach (GameObject o in ObjetosAtivar){
					o.SetActive(true);
				}
			}
		}
	}

	public void Dispara(){
		transform.parent.transform.parent=null;
		(gameObject.transform.parent.GetComponent("andarFixo")as andarFixo).enabled=true;
		foreach (laserRoxo l in raios){
			l.particleSystem.enableEmission=true;
			l.gameObject.collider2D.enabled=true;
			enabled=true;
		}
	}
}
