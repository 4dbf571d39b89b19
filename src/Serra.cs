using UnityEngine;

/// <summary>
/// Saw weapon that destroys what it touches; when the target cannot be destroyed it drops off as a
/// loose physical body.
/// </summary>
public class Serra : DestroyInimigos {

		// Use this for initialization
		void Start () {
		
		}
	
		// Update is called once per frame
		void Update ()
	 {
	}

		void OnTriggerEnter2D (Collider2D c)
		{
		
				DestroyColisor (c.gameObject);
		}


		void OnCollisionEnter2D (Collision2D c)
		{
				DestroyColisor (c.gameObject);
		
		}

		private void DestroyColisor(GameObject c){
		GameObject collider = c.gameObject;
				if (collider.gameObject.GetComponent<ParteInimigo>()) {			
						collider = collider.gameObject.GetComponent<ParteInimigo>().GetPai();
				}
				// When DestroyObjetoColisor returns false, the saw hits anything except the robot
				// or missile-neutral tags and becomes a free rigidbody of mass 20, once. It is moved
				// back 2 on z and drawn at sorting order 0.
				if(!DestroyObjetoColisor(collider)){

						if (collider.tag != "robo" && collider.tag != "neutroMissel" && collider.tag != "AnulaMissel" && !rigidbody2D) {

								transform.parent = null;

								gameObject.AddComponent<Rigidbody2D> ();
								transform.rigidbody2D.mass = 20;
								collider2D.isTrigger = false;
								gameObject.GetComponent<SpriteRenderer>().sortingOrder=0;
								gameObject.transform.position += new Vector3(0,0,2);
						}
		
				}
				else 
				{
				gameObject.GetComponent<AudioSource>().Play ();
				}
		}

}
