using UnityEngine;

/// <summary>
/// Beam piece of the purple laser; its collider starts disabled until the weapon fires it.
/// </summary>
public class laserRoxo : DestroyInimigos {
	public GameObject explosao;
	public bool disableCollider=true;
	// Use this for initialization
	void Start () {
		if (disableCollider==true) {
			gameObject.collider2D.enabled=false;
		}
	}
	
	// Update is called once per frame
	void Update () {

	}


	public void Explode(){
		Instantiate(explosao,transform.position,transform.rotation);
	}

	//Detect Collisions
	void OnTriggerEnter2D(Collider2D c){
		if (enabled==true) {
			GameObject obj=c.gameObject;
			if (obj.tag=="AnulaMissel") {
				
			} else {
				//Testa Inimigo
				if (obj.tag!="robo" && obj.tag!="neutroMissel" && obj.tag!="arma"){
						//TESTE PARTE INIMIGO
						if (obj.tag=="Explodir"){
								if (obj.gameObject.GetComponent<ParteInimigo>()){
									obj=c.gameObject.GetComponent<ParteInimigo>().GetPai();
								}
								DestroyObjetoColisor(obj);
						}
					Explode();
				}
			}
		}
	}
}
