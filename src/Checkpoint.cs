using UnityEngine;
using System.Collections;

/// <summary>
/// Controla o acesso aos pontos de salvamento do jogo.
/// </summary>
public class Checkpoint : MonoBehaviour {

	/// <summary>
	/// Determina o checkpoint em que o jogador iniciou o jogo.
	/// </summary>
	public static int checkpointIniciado;

	/// <summary>
	/// Usado para determinar o checkpoint em que o jogador deverá iniciar o jogo,
	/// e armazenar em qual checkpoint o person deverá iniciar quando morrer.
	/// </summary>
	public static int checkpointIniciar = 0;
	
	/// <summary>
	/// Determina se a fase atual é a mesma da que o checkpoint está associado.
	/// </summary>
	public static int Fase;

	/// <summary>
	/// Código do checkpoint, usado para diferenciar de um checkpoint para outro.
	/// </summary>
	public int codCheckpoint;
	string ID;

	/// <summary>
	/// Array de objetos que serão ativados quando o jogador chegar a aquele
	/// checkpoint.
	/// </summary>
	public GameObject[] ativar;

	/// <summary>
	/// Array de objetos que serão desativados quando o jogador chegar a aquele
	/// checkpoint.
	/// </summary>
	public GameObject[] desativar;

	/// <summary>
	/// Partículas que serão disparadas quando o jogador chegar ao checkpoint.
	/// </summary>
	public GameObject particulasColetadas;

	/// <summary>
	/// Ponto em que as partículas serão criadas.
	/// </summary>
	public Transform ptParticulas;

	/// <summary>
	/// Som associado ao checkpoint.
	/// </summary>
	public AudioSource somColetado;

	// Use this for initialization
	void Start () {
        // Every PlayerPrefs key starts with this ID, so saved values are tied to both the level
        // name and the checkpoint code. For example, level "Fase1" with code 2 gives "FFase1CH2".
        ID = "F" + Application.loadedLevelName + "CH" + codCheckpoint;


        // Restores only when this is the checkpoint to start from and the stored level index
        // matches the loaded level. Fase holds the level of the last checkpoint started; a code
        // kept from another level is cleared below, so a later checkpoint here does not restore.
        if (checkpointIniciar == codCheckpoint && Fase == Application.loadedLevel) {
			
			GameObject.Find("Person").transform.position = this.transform.position;
			GameObject.Find("PersonRoboCorpo1").transform.position = this.transform.position;
			GameObject.Find("Person").GetComponent<SpriteRobo>().enabled = true;
			GameObject.Find("btPular").GetComponent<controlePerson>().caindo();
			Destroy(this.gameObject);
			Destroy (GameObject.Find ("Quadricoptero"));

			GameObject.Find("btPular").GetComponent<controlePerson>().caindo();
            checkpointIniciado = codCheckpoint;
            atualizaDados();
            foreach (GameObject g in ativar) {
                if(g)g.SetActive(true);
            }

            foreach (GameObject g in desativar) {
                if(g)g.SetActive(false);
            }

            controlePerson.ControlesAtivados = true;
            controlePerson.TiroAtivado = true;
            controlePerson.JetPackAtivado = true;
		}
		// Written after the test so that reloading this same level lets the next load restore.
		if (Fase != Application.loadedLevel) checkpointIniciar = 0;
		Fase = Application.loadedLevel;
	}

    public void atualizaDados(){

        // Score, enemy count and time fall back to their current static values when no key was
        // saved. Shots and kills fall back to zero.
        mostrarPontos.pontos = PlayerPrefs.GetInt(ID+"pts", mostrarPontos.pontos);
		GameObject.Find("Main Camera").GetComponent<mostrarPontos>().atualizaPlacar();
        ContadorInimigos.qtdInimigosVivos = PlayerPrefs.GetInt(ID + "MonVivos", ContadorInimigos.qtdInimigosVivos);
        GestorInimigos.timeFase = PlayerPrefs.GetFloat(ID + "time", GestorInimigos.timeFase);

		mostrarPontos.qtdTiros = PlayerPrefs.GetInt(ID + "tiros", 0);
		mostrarPontos.qtdAbatidos = PlayerPrefs.GetInt(ID + "abatidos", 0);

    }

	void OnTriggerEnter2D(Collider2D c){

		if (c.gameObject.tag == "robo") {

            // These are the same keys atualizaDados reads. The "time" key also marks the
            // checkpoint as saved for checkpointsFase.
            PlayerPrefs.SetInt(ID + "pts", mostrarPontos.pontos);
            PlayerPrefs.SetInt(ID + "MonVivos", ContadorInimigos.qtdInimigosVivos);
            PlayerPrefs.SetFloat(ID + "time", GestorInimigos.timeFase);

			PlayerPrefs.SetInt(ID + "tiros", mostrarPontos.qtdTiros);
			PlayerPrefs.SetInt(ID + "abatidos", mostrarPontos.qtdAbatidos);

			Instantiate(particulasColetadas, ptParticulas.position, particulasColetadas.transform.rotation);
			
			Destroy(this.gameObject);
			
			// Set after saving so that the next death restarts from this checkpoint.
			checkpointIniciar = codCheckpoint;
		}
	}

    /// <summary>
    /// Lists this level's checkpoint codes, starting at 1, whose saved time is above zero, and
    /// stops at the first gap. Codes must therefore be consecutive from 1, and a saved time of
    /// exactly zero counts as unsaved.
    /// </summary>
    public static ArrayList checkpointsFase() {
        ArrayList retorno = new ArrayList();
        bool loop = true;
        int i = 1;
        while (loop) {
            if (PlayerPrefs.GetFloat("F" + Application.loadedLevelName + "CH" + i + "time",0) > 0) {
                retorno.Add(i);
            }
            else {
                return retorno;
            }
            i++;
        }
        return retorno;
    }
}
