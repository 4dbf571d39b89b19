/*
 * Makes this object harmful to the player robot through both physics collisions and trigger
 * overlaps, and lets it disarm missiles. The body named "Person" is either swallowed by a bubble
 * when bolha is set or destroyed after timeDelayDestroyRobo seconds. Any other robo-tagged part
 * passes the kill to the SpriteRobo on its parent. In the collision handler the missile code comes
 * after the robo-tag guard, so it only sees robo-tagged objects; the trigger handler checks
 * missiles first.
 */
using UnityEngine;

public class DestruidoresRobo : MonoBehaviour {
public GameObject particulas;
/// <summary>
/// Offset added to this object's position when the particle prefab is spawned.
/// </summary>
public Vector3 ajustePositionNascerParticlas;
public 	bool bolha;
public bool bFogo;
/// <summary>
/// When true, a missile touching this object is turned into a falling body or has its homing sensor
/// switched off.
/// </summary>
public bool desativarMissel = true;
/// <summary>
/// Delay handed to SpriteRobo.PersonDestruir for both the body and other robot parts.
/// </summary>
public float timeDelayDestroyRobo = 0.35f;	
	public bool destroy = true;
	// Use this for initialization
	void Start () {
	// Either fireball component on this object is enough to set bFogo.
	if(  GetComponent<bolaFogo>()){
			bFogo = true;
		}
		  if(  GetComponent<BolaFogoVerde>()){
			bFogo = true;
		}
	}
	
 
	void OnCollisionEnter2D (Collision2D C){
		if(C.gameObject.tag != "robo")
			return;

		if(C.gameObject.name == "Person"){
				// Bubble path: the object adds BolhaEngoleRobo to itself and zeroes the robot's
				// gravity. It disables its own collider so it cannot hit again, and clears the
				// static controlePerson.ControlesAtivados flag.
				if(bolha){
				if(C.gameObject.name != "MonstroVerdeBolhaAgua"){
					gameObject.AddComponent<BolhaEngoleRobo>();
					C.rigidbody.gravityScale = 0;
					transform.collider2D.enabled = false;
					C.gameObject.GetComponent<SpriteRobo>().raiosEternos();
					C.gameObject.GetComponent<SpriteRobo>().enabled = false;
					controlePerson.ControlesAtivados = false;
				}
		}else{
			// The robot is always sent PersonDestruir here. The hazard itself is destroyed only
			// when particulas is assigned and destroy is true, so with no particle prefab it stays
			// in the scene.
			C.gameObject.GetComponent<SpriteRobo>().PersonDestruir(timeDelayDestroyRobo);
			
			if(particulas){
				Instantiate(particulas,transform.position+ajustePositionNascerParticlas,particulas.transform.rotation);
				if(destroy){
					Destroy(gameObject);
				}
			}
		}
		}else if(C.gameObject.tag == "robo"){
			// For other robo-tagged parts, SpriteRobo is read from the direct parent transform.
			C.transform.parent.gameObject.GetComponent<SpriteRobo>().PersonDestruir(timeDelayDestroyRobo);
		}
		
		
		if(desativarMissel){
			// A plain missile loses its Missel script and becomes a solid body with gravity and a
			// mass of 30, so it drops.
			if(C.gameObject.name == "atirado"){
				Destroy(C.gameObject.GetComponent<Missel>());
				C.gameObject.collider2D.enabled = true;
				C.gameObject.collider2D.isTrigger = false;
				C.gameObject.rigidbody2D.gravityScale = 1;
				C.gameObject.rigidbody2D.mass = 30;
			}
			// A homing missile whose sensor is still enabled is switched off, and the handler
			// stops there.
			if(C.gameObject.name == "MisselPerseguidor"){
				if(C.gameObject.GetComponent<TiroMisselSimplesSensor>()){
					if(C.gameObject.GetComponent<TiroMisselSimplesSensor>().enabled){
						C.gameObject.GetComponent<TiroMisselSimplesSensor>().desativa();
						return;
					}
				}
			}

		}
	}

	/// <summary>
	/// Explodes g only when it carries ControleHelicoptero; otherwise nothing happens.
	/// </summary>
	void acionaArmaDestroy(GameObject g){
		if(g.GetComponent<ControleHelicoptero>()){	
			g.GetComponent<ControleHelicoptero>().explodir();
		}
	}
	void OnTriggerEnter2D (Collider2D C){
		// Missiles are handled before the robo-tag check here, so a missile entering the trigger
		// is disarmed whatever its tag.
		if(desativarMissel){
						if(C.gameObject.name == "atirado"){
							if(C.gameObject.GetComponent<Missel>()){
			// Here Missel is disabled rather than removed, and the missile is also given a
			// velocity of (7, 0).
			C.gameObject.GetComponent<Missel>().enabled = false;
							}
								C.gameObject.collider2D.enabled = true;
								C.gameObject.collider2D.isTrigger = false;
								C.gameObject.rigidbody2D.gravityScale = 1;
								C.gameObject.rigidbody2D.mass = 30;
								C.gameObject.rigidbody2D.velocity = new Vector2(7,0);				
				return;
						}
						if(C.gameObject.name == "MisselPerseguidor"){
							if(C.gameObject.GetComponent<TiroMisselSimplesSensor>()){
								if(C.gameObject.GetComponent<TiroMisselSimplesSensor>().enabled){
									C.gameObject.GetComponent<TiroMisselSimplesSensor>().desativa();
									return;
								}
							}
						}
				}
		if(C.gameObject.tag != "robo")
				return;

		// Uses the same bubble-or-destroy handling as OnCollisionEnter2D.
		if(C.gameObject.name == "Person"){
			if(bolha){
				if(C.gameObject.name != "MonstroVerdeBolhaAgua"){
				gameObject.AddComponent<BolhaEngoleRobo>();
				C.gameObject.rigidbody2D.gravityScale = 0;
				transform.collider2D.enabled = false;
				C.gameObject.GetComponent<SpriteRobo>().raiosEternos();
				C.gameObject.GetComponent<SpriteRobo>().enabled = false;
				controlePerson.ControlesAtivados = false;
			}
			}else{
				
				C.gameObject.GetComponent<SpriteRobo>().PersonDestruir(timeDelayDestroyRobo);
				if(particulas){
					Instantiate(particulas,transform.position+ajustePositionNascerParticlas,particulas.transform.rotation);
					if(destroy){
						Destroy(gameObject);
					}
				}
			}
		}else if(C.gameObject.tag == "robo"){
				C.transform.parent.gameObject.GetComponent<SpriteRobo>().PersonDestruir(timeDelayDestroyRobo);
		}
	

	}
}
