/*
 * Morrer hands straight to Monstro.Destruir: points shown, object destroyed.
 */
using UnityEngine;

public class MonstroMarronEstiloMosca : Monstro {

	public void Morrer(){
		Destruir();
	}
}
