using UnityEngine;
/// <summary>
/// Controla o avião
/// </summary>
public class ControleAviao : DestroyInimigos {	
	/// <summary>
	/// Som de motor.
	/// </summary>
	public AudioSource som;

	float altura,rotationZ,velocidadeAd;
	/// <summary>
	/// Onda que emite som.
	/// </summary>
	public ParticleSystem OndaSom;
	/// <summary>
	/// Partículas do turbo.
	/// </summary>
	public ParticleSystem turboParticulas;
	/// <summary>
	/// Partículas de destruição.
	/// </summary>
	public GameObject particulasDestruicao;
	bool caindo=true;
	/// <summary>
	/// Onda que emite som ativo.
	/// </summary>
	public bool OndaSomAtivo=true;
	
	// Use this for initialization
	void Start () {
		// Makes this vehicle the enemies' target.
		GameObject.Find("Main Camera").GetComponent<GestorInimigos>().alvo = this.gameObject;

		controlePerson.ControlesAtivados = true;
		controlePerson.desligarControles = false;
	}

	void LateUpdate () {	

		if (turboParticulas){
			if (atirar ()) {
				turboParticulas.Play ();
			} else
				turboParticulas.Stop ();
		}
		// Read once so both blocks below use the same input for the frame.
		bool propulsao = Propulsao ();
		// Sobe caso o jogador esteja segurando para subir.
		if (propulsao) {
			if (som.volume < 0.75f)
					som.volume += Time.deltaTime;
			else
					som.volume = 0.75f;
			
			if (rotationZ < 25)
				rotationZ += 50 * Time.deltaTime;
		}
		// Desce caso ele solte a mão.
		else {
			if (som.volume > 0.35f)
					som.volume -= Time.deltaTime;
			else
					som.volume = 0.35f;
			
			if (rotationZ > -30)
				rotationZ -= 25 * Time.deltaTime;
		}

		// Builds an unnormalized quaternion from rotationZ/360. Unity normalizes it, so the tilt
		// is not rotationZ in degrees.
		transform.rotation = new Quaternion (0, 0, rotationZ / 360f, 1);

		if (propulsao) {
			// At parent height 15 or above, holding behaves like releasing: the plane sinks and
			// loses extra speed.
			if (transform.parent.position.y < 15) {
				if (altura < 10)
					altura += 1.35f * Time.deltaTime;
				if (velocidadeAd <= 6f)
					velocidadeAd += (Time.deltaTime * 7.5f);
			} else {
				if (altura > -10)
					altura -= 1 * Time.deltaTime;
				
				if (velocidadeAd > 0)
					velocidadeAd -= (Time.deltaTime * 5.5f);
			}
		} else {
			if (altura > -10)
				altura -= 1 * Time.deltaTime;
			
			if (velocidadeAd > 0)
				velocidadeAd -= (Time.deltaTime * 5.5f);
				
		}

		// Moves the parent at 18 plus up to about 6 extra units per second. Vertical speed is 25
		// times altura, e.g. altura 10 gives 250.
		transform.parent.Translate ((18 + velocidadeAd) * Time.deltaTime, altura * 0.25f * Time.deltaTime * 100, 0f);

		// The sound wave plays once on reaching full extra speed. It rearms only after speed drops
		// to 0.5 or less.
		if (velocidadeAd >= 6 && OndaSomAtivo) {
			OndaSom.Play ();
			OndaSomAtivo = false;
		} else if (velocidadeAd <= 0.5f) {					
			OndaSomAtivo = true;
		}
	}

	void OnTriggerEnter2D(Collider2D c){
				
		GameObject objeto = c.gameObject;
		
		if (objeto.gameObject.GetComponent<ParteInimigo> ()) {
				objeto = c.gameObject.GetComponent<ParteInimigo> ().GetPai ();
		}
		
		
			
		// Fireballs always explode the plane, regardless of the check below.
		if(objeto.GetComponent<bolaFogo>())explodir ();
		if(objeto.GetComponent<BolaFogoVerde>())explodir ();
			
		// Destrói mísseis que colocarem em sua "mira", e caso seja uma bala comum, vai explodir
		// o aviao.
		if(DestroyObjetoColisor(objeto) || objeto.gameObject.tag=="neutroMissel" ||objeto.gameObject.tag=="AnulaMissel" || objeto.gameObject.tag=="arma"){		
			
		}
		else explodir();
	}

	/// <summary>
	/// Explodir o veículo.
	/// </summary>
	public void explodir(){
		
		MenuControler.menu();
		
		// The turbo particles are detached first so they outlive the destroyed plane.
		turboParticulas.transform.parent=null;

		Instantiate(particulasDestruicao,transform.position+new Vector3(0,0,-5),particulasDestruicao.transform.rotation);
		Destroy(this.gameObject);
	}
}
