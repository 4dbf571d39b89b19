/*
 * Morrer hands straight to Monstro.Destruir: points shown, object destroyed.
 */
using UnityEngine;

public class MonstroOcoVoador : Monstro {

	public void Morrer(){
		Destruir();
	}
}
