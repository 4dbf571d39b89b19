/*
 * Drives the player robot forward with a speed value v that ramps between 0 and velNormal, plus a
 * motor-off flag shared through statics. FixedUpdate runs the ramps and moves the robot with
 * Translate rather than with velocity. It restarts the motor after about 2 seconds off or 2
 * seconds pushed backward. Colisao, PararGradativamente and ligarGradativamente only set flags and
 * counters, which FixedUpdate acts on in the next step. LateUpdate makes the visible body chase
 * this object, and PersonDestruir hands the robot to SystemDestroy and starts game over.
 */
using UnityEngine;

public class SpriteRobo : MonoBehaviour {
		public TextMesh pontos;
		public GameObject raiosRobo;
		public GameObject Pecas;
		public AudioSource esteiraSom;
		public AudioSource ColisaoSom;
		public AudioSource raiosSom;
		public AudioSource molasSom;
		public AudioSource Propulsor;
		public Animation corpoBalan;
		private float timeDesl = 0;
		private int contBat;
		public int arranque;
		public float v = 13.5f;
		public float velo;
		public static float velocidade;
		public GameObject corpo;
		private Vector2 Anterior = new Vector2();
		public bool desligarGrad;
	public float timeRe;
	public bool motorStatus;
		public bool ligarGrad = true;
		public float timeRetr;
		public GameObject roboExpl;
		public static bool personDestruido;
		public bool atirar ;
		public float velNormal = 13.25f;
		private bool ativaQueda = true;
		private bool cair;
		 public static bool motorDesligado = false;
		private bool habilitaAnim = true;
		// Use this for initialization
		void Start ()
		{
				
				personDestruido = false;
				// The robot starts with the motor off and timeDesl at 0, so it stands still for
				// about 2 seconds before FixedUpdate turns ligarGrad on.
				motorDesligado = true;
				BolhaEngoleRobo.timeExplodir = 2f;
				timeDesl = 0;
		ligarGrad = false;
		}

		void OnCollisionEnter2D (Collision2D c)
		{

		}

		public void SomMola ()
		{
				molasSom.Play ();
		}

	public void SomPropulsorEnable ()
	{
			if(!Propulsor.isPlaying){
				Propulsor.Play ();
			}
		
			
		
	}
	public void SomPropulsorDisable ()
	{
			if(Propulsor.isPlaying){
				Propulsor.Stop ();
			

			}
		
	}

		public void Colisao (float m)
		{
				if (!motorDesligado) {
						if (m > 0) {
								corpo.animation.Play ();
								GameObject.Find ("Main Camera").GetComponent<cameraTremer> ().Shake ();
								Instantiate (Pecas, transform.position, new Quaternion (0, 0, 0, 0));
								contBat++;
						}
		
	

						// An impact of 7 or more stops the robot dead and resets the hit count;
						// the motor-off branch of FixedUpdate restarts it about 2 seconds later.
						if (m >= 7) {
								motorDesligado = true;
								ligarGrad = false;
								timeDesl = 0;
								v = 0;
								contBat = 0;
								raiosRobo.particleSystem.Play ();
								ColisaoSom.Play ();
								raiosSom.PlayDelayed (0.15f);

						}
				}
		
		}

		void LateUpdate ()
		{
				float velo1 = 18; 
				if (Vector3.Distance (transform.position, corpo.transform.position) >= 0.3f) {

						// The speed factor grows with the lag: 18 under 0.3 units, 23 up to 1.3,
						// and 28 beyond. At 0.02 seconds per frame that closes 36, 46 or 56
						// percent of the gap.
						velo1 += 5;
				}
				if (Vector3.Distance (transform.position, corpo.transform.position) >= 1.3f) {
				
						velo1 += 5;
				
				}
		
				corpo.transform.position = Vector3.Slerp (corpo.transform.position, transform.position, velo1 * Time.deltaTime);

				corpo.transform.rotation = transform.rotation;
		}
	
		void FixedUpdate ()
	{
		motorStatus = motorDesligado;
				
		if (desligarGrad) {
			
			if(v>0){
				// Ramps down at 8 per second, so from 13.25 the stop takes about 1.7 seconds.
				v-=Time.deltaTime*8f;
				ligarGrad=false;
			}else{v=0;
				
				desligarGrad=false;
				motorDesligado=true;
				esteiraSom.Stop();	
			}
		}
		if (ligarGrad) {
			motorDesligado=false;
			if(v<velNormal){
				v+=Time.deltaTime*8f;
				desligarGrad=false;	
			}
			else{
				v=velNormal;
				ligarGrad=false;
				esteiraSom.Play();
			}
		}
				if (!motorDesligado) {
						if (v < velNormal) {
				// A slow creep of 0.5 per second brings the speed back to full even without the
				// ramp.
				v += 0.5f*Time.fixedDeltaTime;
				
						} else {
								v = velNormal;
						}
						transform.Translate (v * Time.fixedDeltaTime, 0, 0);

						// Horizontal physics velocity is cleared whenever it is not backward, so
						// forward motion comes only from Translate. Backward motion is left alone
						// and its duration is counted.
						if (transform.rigidbody2D.velocity.x >= 0 || ligarGrad) {

								transform.rigidbody2D.velocity = new Vector2 (0, transform.rigidbody2D.velocity.y);
						} else {	
							timeRe+=Time.fixedDeltaTime;
							if(timeRe>2){
								timeRe=0;
								motorDesligado = false;
								desligarGrad=false;
								ligarGrad=true;
								timeDesl = 0;
							}
						}
				}
				else {
		
						// timeDesl can start negative after PararGradativamente, which makes this
						// wait longer.
						if (timeDesl > 2) {
								motorDesligado = false;
								ligarGrad = true;
								timeDesl = 0;
								Propulsor.Play();
						} else {
				timeDesl += Time.fixedDeltaTime;
						}
				}
			if(transform.rigidbody2D.velocity.x<0){
				timeRetr+=Time.fixedDeltaTime;
				// timeRetr measures continuous backward drift and is reset on any step without it.
				if(timeRetr>=2){
					Colisao(0);
					timeRetr=0;
				}
			
			}
			else{
				timeRetr=0;
			}
			// Falling below y = -20 kills the robot at once, and only once.
			if(gameObject.transform.position.y<-20 && !personDestruido){
				PersonDestruir(0);
			}
	}

		public void PersonDestruir (float tempoDelay)
		{	
				
				personDestruido = true;
				GameObject.Find ("Main Camera").GetComponent<cameraTremer> ().ShakeMedio ();
				raiosRobo.particleSystem.Play ();
				raiosSom.loop = true;
				raiosSom.Play ();
				// Once SystemDestroy counts tempoDelay down, it destroys this robot and the object
				// named PersonRoboCorpo1 and spawns the roboExpl effect.
				gameObject.AddComponent<SystemDestroy> ();
				gameObject.GetComponent<SystemDestroy> ().time = tempoDelay;
				gameObject.GetComponent<SystemDestroy> ().point = transform;
				gameObject.GetComponent<SystemDestroy> ().Particulas = roboExpl;
				gameObject.GetComponent<SystemDestroy> ().Destruir.Add (this.gameObject);
				gameObject.GetComponent<SystemDestroy> ().Destruir.Add (GameObject.Find ("PersonRoboCorpo1"));

				rigidbody2D.fixedAngle = false;
				GameObject gameOver = new GameObject ();
				gameOver.transform.position = gameObject.transform.position;
				gameOver.AddComponent<GameOverDelay> ();

		}

		public void raiosEternos ()
		{
				raiosRobo.particleSystem.loop=true;
				raiosRobo.particleSystem.Play ();
				raiosSom.loop = true;
				raiosSom.Play ();

		}

		public void PararGradativamente (float tempo)
		{

				desligarGrad = true;
				// Subtracting tempo lengthens the off period: tempo 3 sets timeDesl to about -3,
				// so the restart comes about 5 seconds after the motor stops.
				timeDesl += tempo * -1;
				esteiraSom.Stop ();
		

		}
		public void ligarGradativamente ()
		{
				ligarGrad=true;
				esteiraSom.Play ();
		
		}

		public void AddMass (float percent)
		{
				raiosEternos ();
				Instantiate (Pecas, transform.position, new Quaternion (0, 0, 0, 0));

				// percent is a factor, not a percentage: 1.5 makes the body 50 percent heavier.
				rigidbody2D.mass *= percent; 
		}

		void OnGUI ()
		{



		}


}
