/*
 * destroi removes this script's whole GameObject.
 */
using UnityEngine;

public class pontosDestruir : MonoBehaviour {

	void destroi () {

		Destroy(this.gameObject);
	
	}

}
