/*
 * Freezes the player robot when it touches this object, through either a trigger or a collision. A
 * "Missel" hit makes it explode through bolaFogo, and "neutroMissel" objects are skipped. Anything
 * else stops it: the parent rigidbody goes kinematic and the Animator is removed.
 */
using UnityEngine;

public class FlocoNeve : MonoBehaviour {
	public GameObject Gelo;
	void OnTriggerEnter2D(Collider2D c){
		if(c.gameObject.tag == "Missel"){
			if(gameObject.GetComponent<bolaFogo>()){
				gameObject.GetComponent<bolaFogo>().Explosao();
			}
		}else if(c.gameObject.tag == "neutroMissel"){

		}else{
			// Trigger freeze: a Gelo prefab is parented to PersonRoboCorpo1 and the robot slows
			// through PararGradativamente(5000). Movement, shooting and jet pack flags are all
			// cleared, and a new GameOverDelay object opens the menu three seconds later. This
			// object then breaks through materialQuebrar.
			if(c.gameObject.GetComponent<RoboEsteira>()||c.gameObject.GetComponent<DetectorColisaoRobo>()){
				GameObject a = (GameObject)Instantiate(Gelo, GameObject.Find("PersonRoboCorpo1").transform.position, Gelo.transform.rotation);
				a.transform.parent = GameObject.Find("PersonRoboCorpo1").transform;
				GameObject.Find("Person").GetComponent<SpriteRobo>().PararGradativamente(5000);
				controlePerson.ControlesAtivados = false;
				controlePerson.TiroAtivado = false;
				controlePerson.JetPackAtivado = false;
				GameObject.Find("Person").rigidbody2D.isKinematic = false;
				GameObject d = new GameObject();
				d.transform.position = gameObject.transform.position;
				d.AddComponent<GameOverDelay>();
				gameObject.GetComponent<materialQuebrar>().destruir();

			}else{

				// Making the parent kinematic stops it moving under physics after touching
				// scenery.
				if(gameObject.transform.parent){
					if(gameObject.transform.parent.gameObject.rigidbody2D){
						gameObject.transform.parent.gameObject.rigidbody2D.isKinematic  = true;
					}
				}
				Destroy(gameObject.GetComponent<Animator>());
			}
		}
	}
	
	void OnCollisionEnter2D(Collision2D c){
		if(c.gameObject.tag == "Missel"){		
			gameObject.GetComponent<bolaFogo>().Explosao();
		}else if(c.gameObject.tag == "neutroMissel"&& c.gameObject.GetComponent<SpriteRobo>() == false){

		}else{
			// The collision path also accepts SpriteRobo itself and turns the ice by the hit
			// object's rotation. It explodes through bolaFogo and only sets
			// controlePerson.desligarControles, with no game-over delay.
			if(c.gameObject.GetComponent<RoboEsteira>()||c.gameObject.GetComponent<DetectorColisaoRobo>()||c.gameObject.GetComponent<SpriteRobo>()){
				GameObject a = (GameObject)Instantiate(Gelo, GameObject.Find("PersonRoboCorpo1").transform.position, c.transform.rotation);
				a.transform.parent = GameObject.Find("PersonRoboCorpo1").transform;
				gameObject.GetComponent<bolaFogo>().Explosao();
				GameObject.Find("Person").GetComponent<SpriteRobo>().PararGradativamente(5000);
				controlePerson.desligarControles = true;
			}else{

				if(gameObject.transform.parent){
					if(gameObject.transform.parent.gameObject.rigidbody2D){
						gameObject.transform.parent.gameObject.rigidbody2D.isKinematic  = true;
					}
				}
				Destroy(gameObject.GetComponent<Animator>());
			}
		}

	}
}
