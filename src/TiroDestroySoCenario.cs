/*
 * Projectile that moves along its local x at velocidade units per second and reacts by tag to
 * whatever it enters. AnulaMissel turns it into a falling body, and contacts tagged robo or
 * neutroMissel are ignored. Explodir targets are resolved to their owner and destroyed while the
 * shot flies on, and anything else makes it explode. Explosao shows the prepared explosion
 * objects, removes this script and the collider, and leaves the remains to SystemDestroy for 2
 * seconds.
 */
using UnityEngine;

public class TiroDestroySoCenario : DestroyInimigos {
		public GameObject[] Explodir;
		public ParticleSystem[] Parar;
		public float velocidade = -8f;
		// Use this for initialization
		void Start () {
			name = "InimigoTiro";
				rigidbody2D.mass=80f;
				foreach(GameObject o in Explodir){
						o.SetActive(false);
				}
		}
	
		// Update is called once per frame
		void Update () {
				transform.Translate(velocidade*Time.deltaTime,0,0);
		}

		public void Explosao(){
		rigidbody2D.velocity = new Vector2 (0, 0);
		rigidbody2D.isKinematic = true;
		foreach (GameObject o in Explodir) {
			o.SetActive (true);
		}
		// Destroy is deferred to the end of the frame, so the rest of this method still runs.
		Destroy (this);
		Destroy (collider2D);

		foreach (ParticleSystem p in Parar)
		{
				p.enableEmission=false;
		}
			gameObject.AddComponent<SystemDestroy>();
			gameObject.GetComponent<SystemDestroy>().time = 2;
	
}
		void OnTriggerEnter2D (Collider2D c)
		{
				GameObject collider = c.gameObject;
				if (collider.tag == "AnulaMissel") {

						gameObject.GetComponent<Missel> ().enabled = false;
						gameObject.collider2D.enabled = true;
						gameObject.rigidbody2D.gravityScale = 2.5f;
						gameObject.rigidbody2D.mass =30;
						// The push scales with frame time: at 0.016 seconds per frame it is about
						// 2.9 units per second.
						gameObject.rigidbody2D.velocity = new Vector2 (180 * Time.deltaTime, 0);
				} else if (collider.tag != "robo" && collider.tag != "neutroMissel") {
						if (collider.tag == "Explodir") {
								if (collider.gameObject.GetComponent<ParteInimigo>()) {			
										collider = c.gameObject.GetComponent<ParteInimigo>().GetPai();
								}
								DestroyObjetoColisor(collider);

						} else {
								Explosao ();
				
									// The blast and the smoke hand-off run only when the object
									// hit is not the one named Person.
									if (collider.gameObject.name != "Person"){
										explosao ();
									}
						}


				}
		}

		private void explosao ()
		{try{
				Vector3 t = transform.position;
				// Every rigidbody within 5 units, except objects named Person or atirado, gets the
				// same push of 1000 right and 1000 up, whatever its distance.
				Collider2D[] colliders =  Physics2D.OverlapCircleAll(new Vector2(t.x,t.y), 5);
				foreach(Collider2D c in colliders){
						if (c.rigidbody2D) {	
								if (c.name != "Person" & c.name != "atirado") {
										c.rigidbody2D.AddForce (new Vector2 (1000, 1000));
								}
						}
				}

				Transform fumaca = transform.FindChild ("FumacaMIssel"), rastro = transform.FindChild ("FumacaPropulsor0");
				// Smoke and trail are unparented so they outlive the missile and fade out under
				// their own SystemDestroy, which defaults to 5 seconds.
				transform.FindChild ("FumacaPropulsor0").GetComponent<TrailRenderer> ().transform.parent = null;
				transform.FindChild ("FumacaMIssel").gameObject.GetComponent<ParticleSystem> ().enableEmission = false;
				transform.FindChild ("FumacaMIssel").gameObject.GetComponent<ParticleSystem> ().transform.parent = null;
				fumaca.gameObject.AddComponent<SystemDestroy> ();
				rastro.gameObject.AddComponent<SystemDestroy> ();
				Destroy (gameObject.transform.parent.gameObject);
				transform.GetChild (0).transform.GetChild (0).GetComponent<ParticleEmitter>().emit = false;
				transform.GetChild (0).transform.GetChild (1).GetComponent<ParticleEmitter>().emit = false;
				// Any exception, such as a missing child or parent, ends the method silently and
				// skips the remaining steps.
				transform.GetChild (0).transform.parent = null;
				}catch{}
		}

}
