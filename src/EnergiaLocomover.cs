/*
 * Moves this object 10 units per second along its local x axis until it enters a
 * "DirecionadorEnergia" trigger. It then copies that trigger's rotation and slides to it at 8
 * units per second. Within 0.25 units it drops the target and goes on straight in the new
 * direction.
 */
using UnityEngine;

public class EnergiaLocomover : MonoBehaviour {
	public GameObject Alvo;
	public Vector3 velocidade;
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
		if(Alvo){
			transform.position = Vector3.MoveTowards(transform.position,Alvo.transform.position,Time.deltaTime*8);
			if(Vector3.Distance(transform.position,Alvo.transform.position) < 0.25f){
			
				Alvo = null;
			}
		}else{
		transform.Translate(10 * Time.deltaTime,0,0);
		}
	}
	
	void OnTriggerEnter2D(Collider2D c){
		print("ENERGIA");
		if(c.gameObject.tag == "DirecionadorEnergia"){
			Alvo = c.gameObject;
			transform.rotation = c.gameObject.transform.rotation;
		}	
	}
}
