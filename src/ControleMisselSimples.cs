using UnityEngine;
/// <summary>
/// Controla o quadricópetero com a arma de míssel.
/// </summary>
public class ControleMisselSimples : ControlTiro {
	public float timeCont,timeDelay=1.5f;
	Transform pos;
	public GameObject tiroLaser,tiroEspera;

	// Use this for initialization
	void Start () {

		// Always uses the scene's "alvoTiro" point.
		pos=GameObject.Find("alvoTiro").transform;
		
		tiroEspera = (GameObject)Instantiate(tiroLaser,pos.position,pos.rotation);
		tiroEspera.transform.parent = pos;
		// Starting at -4 with the 1.5 delay, the first shot comes more than 5.5 s after start.
		timeCont=-4;
	}
	
	// Update is called once per frame
	void LateUpdate () {

		if (atirar() && timeCont > timeDelay) {
			mostrarPontos.qtdTiros+=1;
			Atirar();

			GameObject.Find("Arma1Suporte_0").animation["MisselCanhaoAbrir"].speed = 1.5f;
			GameObject.Find ("Arma1Suporte_0").animation.Play ();
			timeCont=0;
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
		// The waiting shot must carry a Missel component.
		tiroEspera.GetComponent<Missel>().disparar();
		
		tiroEspera = (GameObject)Instantiate(tiroLaser,pos.position,pos.rotation);
		tiroEspera.transform.parent = pos;
	}
}
