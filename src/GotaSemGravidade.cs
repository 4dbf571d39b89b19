/*
 * Moves its parent down at 2 units per second until it touches something, then keeps the parent at
 * the same offset from that object, following it at up to 75 units per second. A robo-tagged touch
 * spawns GotaEngolir and destroys this object. Other drops are ignored, and "neutroMissel" objects
 * do not attach it. Destruir, which DestroyInimigos calls, spawns ExplosaoDestroy and removes the
 * object.
 */
using UnityEngine;

public class GotaSemGravidade : Monstro {
		private Vector3 originalScale;
   		private Vector3 direction;
		public Vector3 pos;
		private int mult_Y;
		public int mult_X;
		private bool colidiu ;
		public string colisor;
		private Vector3 posColisao;
		private Transform colisorMov;
		public GameObject ExplosaoDestroy;	
		public GameObject GotaEngolir;
	private System.Random r = new System.Random();
	// Use this for initialization
	void Start () {
	}
	
	void LateUpdate () {
			if(colidiu){
				if(colisorMov){
					transform.parent.transform.position = Vector3.MoveTowards(transform.parent.transform.position,colisorMov.position-posColisao,75*Time.deltaTime);
				}				
			}else{
				transform.parent.transform.Translate(0,Time.deltaTime*-2,0);
			}
		
		
	}
	


	void OnTriggerEnter2D(Collider2D c){
		if(c.tag == "robo"){
		Instantiate(GotaEngolir, transform.position, GotaEngolir.transform.rotation);
			Destroy(gameObject);
		}else if(c.gameObject.GetComponent<GotaSemGravidade>()){

		}else{
			if(c.tag != "neutroMissel"){
						gameObject.GetComponent<Animator>().speed = 0;					
						// The gap from the collider back to the parent is stored so LateUpdate
						// holds the parent at colisorMov.position minus that gap. The Animator is
						// frozen at the same moment.
						posColisao = c.transform.position - transform.parent.transform.position; 
						colisor = c.gameObject.name;
						colidiu = true;
						colisorMov = c.transform;
			}
			
		}
	}
	public override void Destruir(){
		Instantiate(ExplosaoDestroy, transform.position, new Quaternion());
		Destroy(gameObject);
	}
}
