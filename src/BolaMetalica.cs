/*
 * Steers a ball toward Person until its trigger first touches a collider without GotaSemGravidade
 * and not tagged neutroMissel. From then on the ball follows that collider. Before contact it
 * turns about z toward the target and moves along its local y.
 */
using UnityEngine;

public class BolaMetalica : MonoBehaviour {
	public GameObject alvo;
	public float velocidadeGirar=10;
	public float velocidade=10;
	public bool colidiu;
	Vector3 posColisao;
	Transform colisorMov;
	// Use this for initialization
	void Start () {
		alvo=GameObject.Find ("Person");
	}

	void LateUpdate(){
		if (colidiu){
			if (colisorMov){
				// Subtracting posColisao keeps the offset the ball had at contact; the step of 50
				// reaches that spot unless it is farther away.
				transform.position=Vector3.MoveTowards(transform.position,colisorMov.position-posColisao,50);
			}
		}	else {
			if (alvo){
				Quaternion q=Quaternion.LookRotation(transform.position-alvo.transform.position, Vector3.forward );
				q.x=0;
				q.y=0;
				//incremental rotaciona
				transform.rotation=Quaternion.Slerp(transform.rotation,q, Time.deltaTime * velocidadeGirar);
				//nave parada frente
				transform.Translate(0,velocidade*Time.deltaTime,0);
			}
		}
	}

	void OnTriggerEnter2D(Collider2D c){
		if (!colidiu){
			if (!c.gameObject.GetComponent<GotaSemGravidade>()){
				if (c.tag!="neutroMissel"){
					
					posColisao=c.transform.position-transform.position;
					colidiu=true;
					colisorMov=c.transform;
				}
			}
			if (c.tag=="robo"){
				// A robo contact adds 1.55 to the target's SpriteRobo mass, even when the tag
				// check above skipped sticking.
				alvo.GetComponent<SpriteRobo>().AddMass(1.55f);
			}
		}
	}
}
