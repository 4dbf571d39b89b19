/*
 * Offsets each arm's eye animation by an equal share of the clip length; for example, four arms on
 * a 2-second clip start at 0, 0.5, 1 and 1.5 seconds.
 */
using UnityEngine;

public class StartBraçosMonstrGomosLaranja : MonoBehaviour {


		public Animator[] bracos;
		void Start() {
				for (int i =0; i<bracos.Length; i++) {
			bracos[i].animation["MonstroGomosLaranjaOlhoMov"].time = bracos[i].animation["MonstroGomosLaranjaOlhoMov"].length/bracos.Length*i;
			bracos[i].animation.Play("MonstroGomosLaranjaOlhoMov");
		}
		}
}
