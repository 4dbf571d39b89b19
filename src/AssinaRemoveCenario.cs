/*
 * Tags the object cenarioPlantas and, unless its parent is Main Camera, registers it with
 * SensorFimFAse's EliminadorCenario.
 */
using UnityEngine;

public class AssinaRemoveCenario : MonoBehaviour {

	// Use this for initialization
	void Start () {
		tag="cenarioPlantas";
		if (transform.parent!=GameObject.Find("Main Camera").transform) {
			GameObject.Find("SensorFimFAse").GetComponent<EliminadorCenario>().addItemCenario(transform);
		}
	}
	

}
