using UnityEngine;

/// <summary>
/// Controla o Jetpack.
/// </summary>
public class ControleRodao : DestroyInimigos {
	float altura,rotationZ,velocidadeAd;
	public ParticleSystem OndaSom;
	public ParticleSystem turboParticulas;

	public GameObject particulasDestruicao;
	bool caindo=true;
	public bool OndaSomAtivo=true;

	// Use this for initialization
	void Start () {
		GameObject.Find("Main Camera").GetComponent<GestorInimigos>().alvo = this.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (turboParticulas){
			// Both the particles and the tilt follow PropulsaoS, not Propulsao.
			if (PropulsaoS()){
				turboParticulas.Play();
			}
			else turboParticulas.Stop();

		}
		// Sobe caso o jogador esteja segurando para subir.
		if (PropulsaoS()) {
			if(rotationZ < 75)
				rotationZ += 80 * Time.deltaTime;
		}
		// Desce caso ele solte a mão.
		else {
			
			if(rotationZ > -10)
				rotationZ -= 80 * Time.deltaTime;
		}
		
		// Tilt stays between about -10 and 75 before the unnormalized quaternion is built.
		transform.rotation = new Quaternion(0,0,rotationZ/360f,1);	
	}

	void OnTriggerEnter2D(Collider2D c){
		
		GameObject objeto = c.gameObject;
		
		if (objeto.gameObject.GetComponent<ParteInimigo> ()) {
			objeto = c.gameObject.GetComponent<ParteInimigo> ().GetPai ();
		}
		
		
		
		// Only fireballs explode this vehicle. Other colliders are just passed to
		// DestroyObjetoColisor.
		if(objeto.GetComponent<bolaFogo>())explodir ();
		if (objeto.GetComponent<BolaFogoVerde> ())
						explodir ();
		
		// Destrói mísseis que colocarem em sua "mira".
		DestroyObjetoColisor (objeto);
	}
	
	/// <summary>
	/// Explodir o veículo.
	/// </summary>
	public void explodir(){
		
		MenuControler.menu();

		Instantiate(particulasDestruicao,transform.position+new Vector3(0,0,-5),particulasDestruicao.transform.rotation);
		// Destroy takes effect at the end of the frame, so the lines after it still run.
		Destroy(this.gameObject);

		Destroy(GameObject.Find("rodaoX").GetComponent<Rotacionar>());
		GameObject.Find("rodao").rigidbody2D.fixedAngle=false;

		// Removing andarFixo stops the parent's forward movement.
		Destroy(transform.parent.GetComponent<andarFixo>());
	}
}
