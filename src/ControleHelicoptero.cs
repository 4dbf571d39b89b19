using UnityEngine;

/// <summary>
/// Controla o helicóptero.
/// </summary>
public class ControleHelicoptero : DestroyInimigos {

	/// <summary>
	/// O som.
	/// </summary>
	public AudioSource som;

	float altura,rotationZ,velocidadeAd;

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
	/// Indica se a onda de som está ativa.
	/// </summary>
	public bool OndaSomAtivo=true;


	// Use this for initialization
	void Start () {
		// Makes this vehicle the enemies' target.
		GameObject.Find("Main Camera").GetComponent<GestorInimigos>().alvo = this.gameObject;

		controlePerson.ControlesAtivados = true;
		controlePerson.desligarControles = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (turboParticulas){
			if(atirar()){
				turboParticulas.Play();
			}
			else turboParticulas.Stop();

		}
		// Sobe caso o jogador esteja segurando para subir.
		if (Propulsao()) {
			if(som.volume < 0.65f)
				som.volume += Time.deltaTime;
			else
				som.volume = 0.65f;
			
			if(rotationZ < 15)
				rotationZ += 125 * Time.deltaTime;
		}
		// Desce caso ele solte a mão.
		else {

			if(rotationZ > -60)
				rotationZ -= 80 * Time.deltaTime;
			
			if(som.volume > 0.35f)
				som.volume -= Time.deltaTime;
			else
				som.volume = 0.35f;
		}


		transform.rotation = new Quaternion(0,0,rotationZ/360f,1);
		
		
		if (Propulsao()) {
			// The height limit here is 25 and uses the helicopter's own position, not its
			// parent's.
			if (transform.position.y < 25) {
				if(altura < 10)
					altura += 1.45f * Time.deltaTime;
				if(velocidadeAd <= 6f)
					velocidadeAd += (Time.deltaTime * 7.5f);
			} else {
				if(altura > -10)
					altura -= 1.25f * Time.deltaTime;
				
				if(velocidadeAd > 0)
					velocidadeAd -= (Time.deltaTime * 5.5f);
			}
		} else {
			if(altura > -10)
				altura -= 1.25f * Time.deltaTime;
			
			if(velocidadeAd > 0)
					velocidadeAd -= (Time.deltaTime * 5.5f);
		}

		// Forward speed stays at 13; velocidadeAd only drives OndaSomAtivo.
		transform.Translate(13 * Time.deltaTime, altura * 0.25f * Time.deltaTime * 100, 0f);

		// Nothing is played here; the flag only toggles.
		if(velocidadeAd >= 6 && OndaSomAtivo){
			OndaSomAtivo=false;
		}
		else if(velocidadeAd <= 0.5f){					
			OndaSomAtivo=true;
		}
	}
	
	void OnTriggerEnter2D(Collider2D c){

		GameObject objeto = c.gameObject;

		if (objeto.gameObject.GetComponent<ParteInimigo> ()) {
			objeto = c.gameObject.GetComponent<ParteInimigo> ().GetPai ();
		}



		// Fireballs always explode the helicopter.
		if(objeto.GetComponent<bolaFogo>())explodir ();
		if(objeto.GetComponent<BolaFogoVerde>())explodir ();
		
		// Destrói mísseis que colocarem em sua "mira", e caso seja uma bala comum, vai explodir
		// o helicóptero.
		if(DestroyObjetoColisor(objeto) || objeto.gameObject.tag=="neutroMissel" ||objeto.gameObject.tag=="AnulaMissel" || objeto.gameObject.tag=="arma"){		
			
		 }
		else explodir();
	}

	/// <summary>
	/// Explodir o veículo.
	/// </summary>
	public void explodir(){

		MenuControler.menu();

		Instantiate(particulasDestruicao,transform.position+new Vector3(0,0,-5),particulasDestruicao.transform.rotation);
		Destroy(this.gameObject);
	}
}
