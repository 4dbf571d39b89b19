using UnityEngine;
/// <summary>
/// Controla o quadricóptero com a arma de míssel auto controlado.
/// </summary>
public class ControleMisselSensor : ControlTiro {

	/// <summary>
	/// Som de tiro.
	/// </summary>
	public AudioSource audioTiro;

	public float timeCont, timeDelay=1.5f;
	public Transform pos;
	public GameObject tiroLaser,tiroEspera;

	// Use this for initialization
	void Start () {
		if(pos==null)
			pos= GameObject.Find("PointMisselSensor").transform;
		tiroEspera = (GameObject)Instantiate(tiroLaser,pos.position,pos.rotation);
		tiroEspera.transform.parent = pos;
		// (0,0,-1,1) normalizes to a -90 degree turn on Z.
		tiroEspera.transform.localRotation = new Quaternion(0,0,-1,1);
		// Starting at -4 with the 1.5 delay, the first shot comes more than 5.5 s after start.
		timeCont=-4;
	}
	
	// Update is called once per frame
	void LateUpdate () {

		if (atirar() && timeCont > timeDelay) {
			Atirar();
			mostrarPontos.qtdTiros+=1;

			GameObject.Find("Arma1Suporte_0").animation["MisselCanhaoAbrir"].speed = 1.5f;
			GameObject.Find ("Arma1Suporte_0").animation.Play ();
			timeCont=0;
			// Plays the AudioSource on this object, not audioTiro.
			GetComponent<AudioSource>().Play();
		}
		timeCont += Time.deltaTime;

		if (timeCont > 50)
			timeCont = 10;

	}

	/// <summary>
	/// Atirar.
	/// </summary>
	public void Atirar(){
		// The waiting shot is launched only if it has a MisselPerseguidor. A new one is spawned
		// either way.
		if (tiroEspera.GetComponent<MisselPerseguidor>()){
			tiroEspera.GetComponent<MisselPerseguidor>().Dispara();
		}

		tiroEspera = (GameObject)Instantiate(tiroLaser,pos.position,pos.rotation);
		tiroEspera.transform.parent = pos;
		tiroEspera.transform.localRotation = new Quaternion(0,0,-1,1);
	}
}
