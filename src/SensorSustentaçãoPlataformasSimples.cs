/*
 * Support piece that lets its parent platform fall and arms the lower sensor when it is destroyed;
 * Start keeps that sensor stopped.
 */
using UnityEngine;

public class SensorSustentaçãoPlataformasSimples : MonoBehaviour {

		public bool destruir;
		public GameObject sensorMorrer;
		public SensorInferiorPlataforma Sensor;

		// Use this for initialization
		void Start () {
				Sensor.Parar ();
		}
	
		public void DestroiSustentacao ()
		{
				transform.parent.gameObject.GetComponent<PlataformaSimplesCair> ().enabled = true;
				Instantiate (sensorMorrer, transform.position + new Vector3 (0, 0, 7), transform.rotation);

				Destroy (gameObject);
				// Destroy takes effect at the end of the frame, so this call still runs.
				Sensor.Iniciar ();
		}
}
