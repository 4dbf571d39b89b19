/*
 * Morrer hands straight to Monstro.Destruir, which shows the points and destroys the object.
 */
using UnityEngine;

public class MonstroAmareloGrande : Monstro {

	public void Morrer(){
		Destruir();
	}
}
