/*
 * Trigger sensor that rides as a child of a homing missile and makes it explode on contact. Start
 * turns on the parent's MisselPerseguidor steering. On entering or staying in any trigger not
 * tagged Missel, neutroMissel, AnulaMissel or robo, it destroys the target, resolved to its owner
 * through ParteInimigo. It then spawns explosao and removes the missile.
 */
using UnityEngine;

public class TiroMisselSimplesSensor : DestroyInimigos {
	
		public GameObject explosao;
		// Use this for initialization
		void Start () {
				gameObject.transform.parent.GetComponent<MisselPerseguidor> ().enabled = true;
				name = "MisselPerseguidor";
		}
	

	/// <summary>
	/// Turns the missile into dead weight: the parent loses its collider, body and steering, and
	/// this sensor becomes a solid body of mass 20 with gravity scale 2, pushed 10 to the right.
	/// </summary>
	public void desativa(){
		if (transform.parent) {
						Destroy (transform.parent.gameObject.collider2D);
						Destroy (transform.parent.gameObject.rigidbody2D);
						Destroy (transform.parent.gameObject.GetComponent<MisselPerseguidor> ());
						transform.rigidbody2D.isKinematic = false;
						collider2D.isTrigger = false;
						rigidbody2D.mass = 20;
						rigidbody2D.gravityScale = 2;
						GameObject missel = transform.parent.gameObject;
						transform.parent = null;
						// Swaps the hierarchy so the missile body now follows this sensor.
						missel.transform.parent = transform;
						rigidbody2D.velocity = new Vector2 (10, 0);
				}
	}

		void OnTriggerEnter2D (Collider2D c)
		{
				if (c.tag != "Missel" && c.tag != "neutroMissel" && c.tag != "AnulaMissel" && c.tag != "robo") {
						GameObject collider = c.gameObject;
				if (collider.gameObject.GetComponent<ParteInimigo>()) {			
					collider = c.gameObject.GetComponent<ParteInimigo>().GetPai();
				}
						DestroyObjetoColisor(collider);
						Instantiate (explosao, transform.position, transform.rotation);
						Destroy (transform.parent.gameObject);
						// This still works after Destroy because destruction waits until the end
						// of the frame.
						gameObject.transform.parent.GetComponent<MisselPerseguidor> ().PararEfeitos ();
				}
		}
		void OnTriggerStay2D (Collider2D c)
		{
				if (c.tag != "Missel" && c.tag != "neutroMissel" && c.tag != "AnulaMissel" && c.tag != "robo") {
			GameObject collider = c.gameObject;
			if (collider.gameObject.GetComponent<ParteInimigo>()) {			
				collider = c.gameObject.GetComponent<ParteInimigo>().GetPai();
			}
			DestroyObjetoColisor(collider);
						Instantiate (explosao, transform.position, transform.rotation);
						Destroy (transform.parent.gameObject);
						gameObject.transform.parent.GetComponent<MisselPerseguidor> ().PararEfeitos ();
				}
		}
}
