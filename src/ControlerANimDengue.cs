/*
 * Plays this object's animation once after a random delay, staggering instances through a shared
 * static counter.
 */
using UnityEngine;

public class ControlerANimDengue : MonoBehaviour {

	float time;
	bool inicio;
	float tIni;
	public MontroDengue dengueAnim;

	public static int controle=0;

	// Use this for initialization
	void Start () {
		System.Random rnd = new System.Random ();

		// With controle at 150, Next(150, 250) yields 150 to 249, giving a delay of 1.50 to 2.49
		// seconds.
		time = rnd.Next (0+controle, 100+controle) *.01f ;
		controle += 150;
	}
	
	// Update is called once per frame
	void Update () {
		if (time < tIni) {
						if (!inicio) {
								animation.Play ();
								inicio = true;
						}
		} else {
			tIni+=Time.deltaTime;
		}
	}

	public void start(){
		dengueAnim.direitaAnimar ();
	}

	public void revert(){
		dengueAnim.Reverter ();
	}
}
