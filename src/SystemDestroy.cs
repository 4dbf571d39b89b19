/*
 * Countdown destroyer: time drops by one physics step at a time. At zero or below, it destroys its
 * own object, spawns Particulas at point if point is set, and destroys each object listed in
 * Destruir.
 */
using UnityEngine;
using System.Collections;

public class SystemDestroy : MonoBehaviour
{
		public GameObject Particulas;
		public Transform point;
		public float time = 5;
		public ArrayList Destruir = new ArrayList ();
		// Use this for initialization

		void Start ()
		{
		
		}
	
		void FixedUpdate ()
		{
				if (time <= 0) {
						Destroy (gameObject);
						// Destroy is deferred, so disabling the component stops a second pass on
						// the next physics step.
						enabled = false;
						if (point) {
								Instantiate (Particulas, point.position, point.rotation);
						}
						foreach (GameObject g in Destruir) {
								Destroy (g);
						}
				} else {
						time -= Time.fixedDeltaTime;
				}
		}
}
