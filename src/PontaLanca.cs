using UnityEngine;

/// <summary>
/// Lance tip: destroys objects tagged "Explodir" that it touches, using the parent of an enemy part
/// when there is one.
/// </summary>
public class PontaLanca : DestroyInimigos {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	//Detect Collisions
	void OnTriggerEnter2D(Collider2D c){
		GameObject obj=c.gameObject;
		// Hitting an "AnulaMissel" object turns off Missel guidance and makes the tip a heavy
		// falling body.
		if (obj.tag=="AnulaMissel") {
			((Missel) gameObject.GetComponent ("Missel")).enabled = false;
			gameObject.collider2D.enabled=true;
			gameObject.rigidbody2D.gravityScale=2.5f;
			gameObject.rigidbody2D.mass=30;
			gameObject.rigidbody2D.velocity=new Vector2 (180 * Time.deltaTime,0);
		} else {
			//Testa Inimigo
			if (obj.tag!="robo"  && obj.tag!="neutroMissel"){
					//TESTE PARTE INIMIGO
					if (obj.tag=="Explodir"){
							if (obj.gameObject.GetComponent<ParteInimigo>()){
								// A hit on one enemy part destroys the whole enemy that GetPai
								// returns.
								obj=c.gameObject.GetComponent<ParteInimigo>().GetPai();
							}
							DestroyObjetoColisor(obj);
					}
			}
		}
	}
}
