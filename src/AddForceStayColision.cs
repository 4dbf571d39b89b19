/*
 * While a body with a Rigidbody2D stays in this trigger, it gets an upward impulse of gravityScale
 * times mass times x_mult times frame time. A robo-tagged entrant also lifts the Person body the
 * same way.
 */
using UnityEngine;

public class AddForceStayColision : MonoBehaviour {
	public float x_mult=1;//multiplicador de força

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerStay2D(Collider2D c){
		if (c.gameObject.GetComponent<Rigidbody2D>()) {
			c.gameObject.rigidbody2D.AddForce(new Vector3(0,c.gameObject.rigidbody2D.gravityScale*c.gameObject.rigidbody2D.mass*x_mult*Time.deltaTime),ForceMode2D.Impulse);		
				}
		if (c.gameObject.tag=="robo") {
			Rigidbody2D pessoa=GameObject.Find("Person").rigidbody2D;
			GameObject.Find("Person").rigidbody2D.AddForce(new Vector3(0,pessoa.gravityScale*pessoa.mass*x_mult*Time.deltaTime),ForceMode2D.Impulse);	
		}
	}
}
