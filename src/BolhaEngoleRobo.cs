using UnityEngine;

/// <summary>
/// Bubble that swallows the robot: it freezes the robot, follows it, grows, and spins it once
/// close.
/// </summary>
public class BolhaEngoleRobo : MonoBehaviour {
	public GameObject particulasExplosao;
	public float scalaFinal=2.65f;//scala maxima
	public float incrementoScala=1.05f;//taxa de crescimento
	Vector3 posRobo;
	GameObject robo;
	System.Random r = new System.Random();
	int ultimaRot=30;//minha variavel de random
	public bool explodir; //detecta colisão
	public static float timeExplodir=2;//tempo em botão como ativado BolhaVida

	// Use this for initialization
	void Start () {
		// An object holding GameOverDelay is spawned at the bubble, so swallowing leads to game
		// over.
		GameObject gameOver = new GameObject();
		gameOver.transform.position = gameObject.transform.position;
		gameOver.AddComponent<GameOverDelay>();
		//Captura do robo e aplica impedimentos
		robo = GameObject.Find ("PersonRoboCorpo1");
		posRobo = robo.transform.position;
		robo.rigidbody2D.isKinematic=true;
		GameObject.Find("Person").GetComponent<SpriteRobo>().raiosEternos();
		GameObject.Find("Person").GetComponent<SpriteRobo>().PararGradativamente(1f);
		GameObject.Find("Person").rigidbody2D.isKinematic=true;
		gameObject.collider2D.isTrigger=false;
	}
	
	// Update is called once per frame
	void Update () {
		if (robo) {
			float d=Vector3.Distance(robo.transform.position,transform.position);
			//Segue personagem
			transform.position=Vector3.MoveTowards(transform.position,robo.transform.position, 25*Time.deltaTime);
			//Girar
			ultimaRot=r.Next(ultimaRot-10, ultimaRot+10);
			if (ultimaRot>100){ultimaRot-=15;}
			if (ultimaRot<-100){ultimaRot+=15;}
			//Escala
			if (transform.localScale.x< scalaFinal){
				// Growth is 5% per frame up to about scalaFinal; the last step can overshoot it.
				transform.localScale*=incrementoScala;
			}
			//Girar no seu proprio eixo
			if (d<0.35){
				robo.transform.Rotate(0,0,ultimaRot*Time.deltaTime);
			}
		}
	}
}
