/*
 * Flies the lance vertically each physics step: propulsion below y 20 plays the particles, raises
 * volume and pushes up hard; otherwise there is no push. Fire calls the sensor's DesacoplarRobo
 * and removes this script.
 */
using UnityEngine;

public class GuiarArmaLanca : ControlTiro {
	public ParticleSystem[] ps;
	float altura =0;
	public SensorAcionamentoArma sensor;

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().Play ();
	}
	
	// Update is called once per frame
	void FixedUpdate () {
		//Movimentação da Nave
		if (Propulsao ()) {
			if(transform.position.y<20){
				GetComponent<AudioSource>().volume=0.8f;
				foreach(ParticleSystem p in ps){
					p.Play();
				}
			altura=200000;
			}else {
				
				altura=0;
				GetComponent<AudioSource>().volume=0.5f;
				foreach(ParticleSystem p in ps){
				}
			}
		} else {
			
			altura=0;
			GetComponent<AudioSource>().volume=0.5f;
			foreach(ParticleSystem p in ps){
			}
		}
		//disparo
		if (atirarPress()) {
			sensor.DesacoplarRobo();
			Destroy(this);
		}
		// Zeroing horizontal velocity every step keeps the lance moving only vertically.
		transform.rigidbody2D.velocity=new Vector2(0,transform.rigidbody2D.velocity.y);
		transform.rigidbody2D.AddForce (new Vector2 (0* Time.fixedDeltaTime, altura * Time.fixedDeltaTime));
	}

}
