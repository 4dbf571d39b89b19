using UnityEngine;
/// <summary>
/// Controla a arma roxa do quadricoptero.
/// </summary>
public class ControleArmaRoxa : ControlTiro {
	public float timeCont, timeDelay=1.5f;
	public Transform pos;
	public GameObject tiroLaser,tiroEspera;

	// Use this for initialization
	void Start () {
		if(pos==null)
			pos= GameObject.Find("PointArmaMetalica").transform;
		// A waiting shot sits at the muzzle from the start. Each Atirar releases it and spawns the
		// next one.
		tiroEspera = (GameObject)Instantiate(tiroLaser,pos.position,pos.rotation);
		tiroEspera.transform.parent = pos;
		controlePerson.TiroAtivado = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (atirar() && timeCont > timeDelay) {
			Atirar();
			mostrarPontos.qtdTiros+=1;

			timeCont=0;
		}
		timeCont += Time.deltaTime;

		if (timeCont > 50)
			timeCont = 10;
	}

	/// <summary>
	/// Atirar.
	/// </summary>
	public void Atirar(){
		// Skipped when the waiting shot has already been destroyed.
		if (tiroEspera){	
			tiroEspera.transform.FindChild("prt_thing1").GetComponent<ArmaLaserRoxo>().Dispara();
		}
		
		tiroEspera = (GameObject)Instantiate(tiroLaser,pos.position,pos.rotation);
		tiroEspera.transform.parent = pos;

	}
}
