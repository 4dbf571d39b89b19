using UnityEngine;

/// <summary>
/// Controla o tiro da arma do jogador.
/// </summary>
public class ControleArmaPlasma : ControlTiro {

	/// <summary>
	/// Contador do tempo do último tiro.
	/// </summary>
	public float timeCont;

	/// <summary>
	/// Corresponde a posição do ponteiro de disparo da arma metálica.
	/// </summary>
	public Transform[] pos = new Transform[1];

	/// <summary>
	/// Delay entre um disparo e outro.
	/// </summary>
	public float timeDelay=1.5f;

	/// <summary>
	/// Tiro laser que deverá ser disparado.
	/// </summary>
	public GameObject tiroLaser;

	/// <summary>
	/// Tiro de espera que será criado no canhão.
	/// </summary>
	GameObject[] tiroEspera;

	// Use this for initialization
	void Start () {
		// Falls back to the scene point only for the first slot. Any other slot left empty makes
		// Atirar fail.
		if(!pos[0])pos[0] = GameObject.Find("PointArmaMetalica").transform;
		// This weapon does the firing, so the player's own shot is turned off.
		controlePerson.TiroAtivado = false;
	}
	
	// Update is called once per frame
	void Update () {
		// Fires only when more than timeDelay seconds have passed since the last shot.
		if (atirar() && timeCont > timeDelay) {
			Atirar();
			timeCont=0;
			mostrarPontos.qtdTiros+=1;
		}

		timeCont += Time.deltaTime;

		// Keeps the timer bounded while still above any delay under 10.
		if (timeCont > 50)
			timeCont = 10;
	}

	/// <summary>
	/// Atirar.
	/// </summary>
	public void Atirar(){			
		foreach(Transform t in pos)
				Instantiate(tiroLaser,t.position,t.rotation);
	}
}
