using UnityEngine;

/// <summary>
/// Ball projectile that destroys enemies on physical collision, but only when Inimigo confirms the
/// target.
/// </summary>
public class BolaDestroyInimigos : DestroyInimigos {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	//Detect Collisions
	void OnCollisionEnter2D(Collision2D c){
		GameObject obj=c.gameObject;
		if (obj.tag=="AnulaMissel") {
			((Missel) gameObject.GetComponent ("Missel")).enabled = false;
			gameObject.collider2D.enabled=true;
			gameObject.rigidbody2D.gravityScale=2.5f;
			gameObject.rigidbody2D.mass=30;
			gameObject.rigidbody2D.velocity=new Vector2 (180 * Time.deltaTime,0);
		} else {
			//Testa Inimigo
			if (obj.tag!="robo" && obj.tag!="neutroMissel"){
				//TESTE PARTE INIMIGO
				if (obj.tag=="Explodir"){
					if (obj.gameObject.GetComponent<ParteInimigo>()){
						obj=c.gameObject.GetComponent<ParteInimigo>().GetPai();
					}
					if(Inimigo(obj)){
						DestroyObjetoColisor(obj);
					}
				}
			}
		}
	}
}
