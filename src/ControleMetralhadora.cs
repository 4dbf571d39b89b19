using UnityEngine;

/// <summary>
/// Controla o quadricóptero com a arma de metralha.
/// </summary>
public class ControleMetralhadora : ControlTiro {

	public bool atirar;
	public static float Propulsao;

	/// <summary>
	/// Rastro que sai do quadricóptero quando está em movimento.
	/// </summary>
	TrailRenderer rastro;
	
	/// <summary>
	/// Indica que o Quadricoptero está se movimentando.
	/// </summary>
	bool rastrear;
	
	/// <summary>
	/// Tamanho do rastro que sai do quadricóptero quando ele está se movimentando.
	/// </summary>
	float tamanhoRastro;
	
	/// <summary>
	/// Desliga os controles da metralhadora.
	/// </summary>
	public static bool desligarControles=false;
	bool cair=false;

	/// <summary>
	/// Tiro da metralhadora.
	/// </summary>
	public GameObject TiroMetralha;

	/// <summary>
	/// O ponto de saída dos disparos.
	/// </summary>
	public Transform pointMetralha;
	
	
	bool habilitaAnim = true, tbLigado=true, ativaQueda=true;
	/// <summary>
	/// Determina se os controles do Quadricóptero estão ativados.
	/// </summary>
	public static bool ControlesAtivados=true;

	float timeTiro;

	/// <summary>
	/// Potencia adicional do tiro.
	/// </summary>
	public float potenciaAdicional=0;
	string x;
	float time;
	GUIStyle st = new GUIStyle();



	// Use this for initialization
	void Start () {
		controlePerson.ControlesAtivados = true;
		controlePerson.desligarControles = false;
		
		
		// tbLigado starts true, so this runs the full shutdown and the quadricopter begins in the
		// falling state.
		caindo();	
		rastro = GameObject.Find("FumacaPropulsor").GetComponent<TrailRenderer>();

		GameObject.Find("Main Camera").GetComponent<GestorInimigos>().alvo =GameObject.Find("QuadricopteroArmaMetralha");
	}

	// Update is called once per frame
	void LateUpdate () {
		if (ControlesAtivados && !desligarControles) {
			if (base.Propulsao()){
				voar();
			}
			else if (tbLigado) {
				caindo ();
				// The second call does nothing because the first one already cleared tbLigado.
				caindo ();
			}

			// At most one shot every 0.25 s. The timer only advances while the controls are
			// enabled.
			if(base.atirar() && timeTiro >= 0.25f){
				GameObject.Instantiate(TiroMetralha, pointMetralha.position, pointMetralha.rotation);
				timeTiro=0;
				mostrarPontos.qtdTiros++;
			}
			timeTiro+= Time.deltaTime;
		}
		if (rastrear) {
			// While moving, the trail length is reset to 0.32 plus one frame of growth. Once
			// stopped it shrinks 0.55 per second, so 0.32 reaches zero in about 0.58 s.
			tamanhoRastro = 0.32f;
			if (tamanhoRastro <= 0.32f)
				tamanhoRastro += Time.deltaTime*2;
		} else if (tamanhoRastro > 0)
			tamanhoRastro-=Time.deltaTime * 0.55f;
		
		rastro.time = tamanhoRastro;
	}

	// Desce o Quadricoptero.
	public void caindo(){
		if (tbLigado) {
			tbLigado =false;
			if (ControlesAtivados) {
				GameObject.Find("FumacaBranca").GetComponent<ParticleSystem> ().enableEmission = false;
				GameObject.Find("FumacaFogo").GetComponent<ParticleSystem> ().enableEmission = false;
			
				rastrear = false;
				habilitaAnim = true;

				GameObject.Find("MetralhadoraHaste").animation["ArmaBalanco"].speed = 0.99f;
				GameObject.Find("MetralhadoraHaste").animation.Play ("ArmaBalanco");
			
				Propulsao = 0;

				GameObject.Find("Protecao1").animation["AbrirProtecao1"].speed = -1f;
				// Playing backwards from time 0 would end at once, so time is moved to the clip
				// end first.
				if (GameObject.Find("Protecao1").animation["AbrirProtecao1"].time == 0)
					GameObject.Find("Protecao1").animation["AbrirProtecao1"].time = GameObject.Find("Protecao1").animation["AbrirProtecao1"].length;
				GameObject.Find("Protecao1").animation.Play ("AbrirProtecao1");
			
				GameObject.Find("Protecao2").animation["AbrirProtecao2"].speed = -1f;
				if (GameObject.Find("Protecao2").animation["AbrirProtecao2"].time == 0)
					GameObject.Find("Protecao2").animation["AbrirProtecao2"].time = GameObject.Find("Protecao2").animation["AbrirProtecao2"].length;
				GameObject.Find("Protecao2").animation.Play ("AbrirProtecao2");
			}
		}
	}

	// Sobe o Quadricoptero.
	void voar(){
		// Setting tbLigado lets the next release run caindo again.
		tbLigado = true;
		if (ControlesAtivados && !desligarControles) {
			if (habilitaAnim) {
				habilitaAnim = false;
				GameObject.Find("FumacaBranca").GetComponent<ParticleSystem> ().enableEmission = true;
				GameObject.Find("FumacaFogo").GetComponent<ParticleSystem> ().enableEmission = true;

				// A reversed clip at time 0 would end immediately, so it starts from the clip end.
				if (GameObject.Find("MetralhadoraHaste").animation["ArmaBalanco"].time == 0)
					GameObject.Find("MetralhadoraHaste").animation["ArmaBalanco"].time = GameObject.Find("MetralhadoraHaste").animation["ArmaBalanco"].length;
			
				GameObject.Find("MetralhadoraHaste").animation["ArmaBalanco"].speed = -0.85f;
			
				
				GameObject.Find("MetralhadoraHaste").animation.Play ("ArmaBalanco");
			}
		
			GameObject.Find("Protecao1").animation["AbrirProtecao1"].speed = 1.8f;
			GameObject.Find("Protecao1").animation.Play ("AbrirProtecao1");
		
			GameObject.Find("Protecao2").animation["AbrirProtecao2"].speed = 1.8f;
			GameObject.Find("Protecao2").animation.Play ("AbrirProtecao2");
		
			// Trail and white smoke appear only while the gun arm is below height 12.
			if (GameObject.Find ("MetralhadoraHaste").transform.position.y < 12) {
				rastrear = true;
				GameObject.Find ("FumacaPropulsor").GetComponent<TrailRenderer> ().time = 0.32f;
				GameObject.Find ("FumacaBranca").GetComponent<ParticleSystem> ().enableEmission = true;
				if (habilitaAnim) {
					habilitaAnim = false;
				}
			}
		}
	}

	void OnGUI(){
		// OnGUI can run several times per frame, so this sum can outpace real time.
		time+=Time.deltaTime;
	}
}
