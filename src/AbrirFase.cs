/*
 * Drives one level-select icon. On start, if the key "E1G" + btMissaoGrupo.GRUPO + "F" + FaseID +
 * "_R" is not unlocked in BDfases, the icon loses its collider and its unlocked-state children.
 * Clicking an unlocked icon stores that key in fase and loads the matching scene. sairRe makes the
 * icon glide to ptRetirada and then destroys it.
 */
using UnityEngine;

public class AbrirFase : MonoBehaviour {

	public static string fase;
	
	bool sair=false;

	public GameObject placar;
	public GameObject IdFase;
	public PontosMenu pontos;
	public GameObject icMonstros;
	public GameObject icPrecisao;
	public GameObject icCheck;
	public GameObject[] liberado;
	public string FaseID;
	public GameObject faseInfo;
	// Use this for initialization
	void Start () {
		animation["iconeAparecer"].time = 0;
		animation["iconeAparecer"].speed = 1f;
		// ini marks the first level unlocked, and faseLiberada(string) never calls ini, so this
		// call must come before the check.
		BDfases.ini();
		if (!BDfases.faseLiberada ("E1G" + btMissaoGrupo.GRUPO + "F"+FaseID+"_R")) {
			Destroy(collider2D);
			foreach(GameObject obj in liberado){
				obj.SetActive(false);
			}
		} else {
		
		}

	}
	
	// Update is called once per frame
	void Update () {
		if (sair==true) {
			transform.position=Vector3.Slerp (transform.position, GameObject.Find("ptRetirada").transform.position, 3f * Time.deltaTime);
			
			// Slerp covers only a share of the remaining gap each frame, so the icon is destroyed
			// within 1 unit instead of waiting to arrive exactly.
			if (Vector3.Distance(transform.position,GameObject.Find("ptRetirada").transform.position)<1f){
				Destroy(gameObject);
			}
		}
	}

	public void ativarPlacar(){
		placar.SetActive (true);
		salveFase s = BDfases.lerDadosFase ("E1G" + btMissaoGrupo.GRUPO + "F" + FaseID + "_R");
		placar.GetComponent<PontosMenu> ().pontos = s.total;
		IdFase.SetActive (true);
		pontos.escrever (btMissaoGrupo.GRUPO + "-" + FaseID);
		if (s.C1 == 1) {
			icCheck.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		if (s.C2 == 1) {
			icMonstros.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		if (s.C3 == 1) {
			icPrecisao.GetComponent<SpriteRenderer>().color = new Color(1,1,1,1);
		}
		pontos.inicializar ();
	}


	//method when onclick, work on sprite component
	void OnMouseDown(){
		if (BDfases.faseLiberada ("E1G" + btMissaoGrupo.GRUPO + "F"+FaseID+"_R")) {
			gameObject.GetComponent<AudioSource> ().Play ();
			transform.localScale *= 0.8f;
			fase = "E1G" + btMissaoGrupo.GRUPO + "F" + FaseID + "_R";
			// Group 1, level 1 opens the faseIntro scene instead of the scene named by its key.
			if (fase == "E1G1F1_R") {
				Application.LoadLevel ("faseIntro");
			} else {
				Application.LoadLevel (fase);
			}
		}
	}
	void som(){
			gameObject.GetComponent<AudioSource> ().Play ();
	}

	public void sairRe(){
		sair = true;
		animation.Play("iconeSair");
	}
}
