/*
 * Lethal sensor under a platform. It stays inert, with its component, particle emission and 2D
 * collider all off, until Iniciar turns all three on together. When armed, a contact tagged robo
 * destroys the robot at once through SpriteRobo.PersonDestruir. A contact tagged Explodir is first
 * resolved to its owner through ParteInimigo.GetPai, then removed by DestroyObjetoColisor.
 */
using UnityEngine;

public class SensorInferiorPlataforma : DestroyInimigos
{
	// Use this for initialization
	void Start ()
	{
		Parar ();
	}

	public void Parar ()
	{
				enabled = false;
				particleSystem.enableEmission = false;
				collider2D.enabled = false;
	}

	public void Iniciar ()
	{
				enabled = true;
				particleSystem.enableEmission = true;
				collider2D.enabled = true;
	}

	void OnTriggerEnter2D (Collider2D c)
	{
				GameObject collider = c.gameObject;
		// Unity still sends physics callbacks to a disabled component, so this check is what keeps
		// the sensor harmless while stopped.
		if(enabled){
				if (c.tag == "robo") {
					if (c.gameObject.name == "Person") {
						c.gameObject.GetComponent<SpriteRobo> ().PersonDestruir (0);
				} else {
					// Robot parts other than the object named Person carry SpriteRobo on their
					// parent instead.
					c.transform.parent.gameObject.GetComponent<SpriteRobo> ().PersonDestruir (0);
				}
		} else if (c.tag == "Explodir") {
				if (collider.gameObject.GetComponent<ParteInimigo>()) {			
					collider = c.gameObject.GetComponent<ParteInimigo>().GetPai();
				}
				DestroyObjetoColisor(collider);
			}
		}
	}
	
	void OnTriggerStay (Collision2D c)
	{
		GameObject collider = c.gameObject;
		if(enabled){
				if (collider.tag == "robo") {
					if (c.gameObject.name == "Person") {
						c.gameObject.GetComponent<SpriteRobo> ().PersonDestruir (0);
				} else {
					c.transform.parent.gameObject.GetComponent<SpriteRobo> ().PersonDestruir (0);
				}
		} else if (collider.tag == "Explodir") {
				if (collider.gameObject.GetComponent<ParteInimigo>()) {			
					collider = c.gameObject.GetComponent<ParteInimigo>().GetPai();
				}
				DestroyObjetoColisor(collider);
			}
		}
	}

	void OnCollisionEnter2D(Collision2D c){

		if (enabled) {
						if (c.gameObject.tag == "Explodir") {
								DestroyObjetoColisor (c.gameObject);
						}
				}
	}


}
