/*
 * Couples the player robot into a lance and later releases it. A collider with SpriteRobo,
 * RoboEsteira or DetectorColisaoRobo entering the trigger plays the animations, hides Person,
 * disables player controls and enables the lance controller, axis and turbines. Update then eases
 * the PersonRoboCorpo1 body onto pt and copies pt's rotation.
 */
using UnityEngine;
using System.Collections;

public class SensorAcionamentoArma : MonoBehaviour {
	private GameObject robo;
	private GameObject roboFisica;
	public GameObject pt;
	bool ativar;
	public GameObject anim;
	public GameObject animInicia;
	public GuiarArmaLanca controler;
	public ParticleSystem[] Tubinas;
	public EixoLancaMover eixoLanca;
	public GameObject capa;
	public GameObject ColisorCapaProvisorio;
	bool desacoplado;
	bool iniciaAcoplagem=true;

	// Use this for initialization
	void Start () {
		robo=GameObject.Find("PersonRoboCorpo1");
		roboFisica=GameObject.Find("Person");
		foreach(ParticleSystem p in Tubinas){
			p.enableEmission=false;
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (ativar==true) {
			//Iniciar Acoplagem
			if(iniciaAcoplagem==true){
				robo.transform.position=Vector3.MoveTowards(robo.transform.position,pt.transform.position,15*Time.deltaTime);
			
				// After this switch the body is pinned to pt each frame instead of eased, so a
				// moving pt carries it along.
				if (Vector3.Distance(robo.transform.position,pt.transform.position)<=0.25f){
					//iniciar rotação
					iniciaAcoplagem=false;
				}
			}else{
				robo.transform.position=pt.transform.position;
				//ativar rotação
			}
			robo.transform.rotation=pt.transform.rotation;
		}
	}

	void OnTriggerEnter2D(Collider2D c){
		if (c.gameObject.GetComponent<SpriteRobo>()||
		    c.gameObject.GetComponent<RoboEsteira>()||
		    c.gameObject.GetComponent<DetectorColisaoRobo>())
		{
		   
			print("Ativar01");
			anim.animation.Play();		
			animInicia.animation.Play();
			// Removing the collider stops any later trigger entry from running the coupling again.
			Destroy(gameObject.collider2D);
			ativar=true;
			roboFisica.SetActive(false);
			controler.enabled=true;
			eixoLanca.enabled=true;
			foreach(ParticleSystem p in Tubinas){
				p.enableEmission=true;
			}
			controlePerson.ControlesAtivados=false;
			ColisorCapaProvisorio.SetActive(false);
		}
	
	}

	/// <summary>
	/// Called from GuiarArmaLanca when fire is pressed; desacoplado makes repeat calls do nothing.
	/// </summary>
	public void DesacoplarRobo(){
		//Desacoplar capa
		if (desacoplado==false) {
			capa.transform.parent=null;
			//Parar animação de iniciar acoplagem
			animInicia.animation.Stop();
			//add física e Força
			capa.AddComponent<Rigidbody2D>();
			capa.rigidbody2D.mass=30;
			capa.rigidbody2D.AddForce(new Vector3(0,600),ForceMode2D.Impulse);
			//desativar controles, tirar os componentes de controle
			controler.enabled=false;
			eixoLanca.enabled=false;
			foreach(ParticleSystem p in Tubinas){
				p.enableEmission=false;
			}
			// Disabling this stops Update from pinning the body to pt, so the restored Person can
			// move freely.
			enabled=false;
			StartCoroutine(Esperar());
			//acionar robo
			roboFisica.SetActive(true);
			// Person reappears at the body's last position, then gets an upward impulse of 10
			// times its mass.
			roboFisica.transform.position=robo.transform.position;
			controlePerson.ControlesAtivados=true;
			roboFisica.rigidbody2D.AddForce(new Vector2(0,10*roboFisica.rigidbody2D.mass),ForceMode2D.Impulse);
			desacoplado=true;
		}
	}
	IEnumerator Esperar(){
		Debug.Log("Before Waiting 2 seconds");
		yield return new WaitForSeconds(10);
		Debug.Log("After Waiting 2 Seconds");
	}
}
