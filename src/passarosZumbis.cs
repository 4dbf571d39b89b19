/*
 * mortePassaro hands straight to Monstro.Destruir: points shown, object destroyed.
 */
using UnityEngine;

public class passarosZumbis : Monstro {

	public void mortePassaro(){
		Destruir();
	}
}
