/*
 * When this object is destroyed, each listed object is detached and given a Rigidbody2D, its
 * collider enabled and a spin.
 */
using UnityEngine;

public class AddFisicaDestroy : MonoBehaviour {
	public float fisicaMulti;
	public float massa;
	public GameObject[] objetos;
	// Use this for initialization
	void Start () {
		
	}

	
	// Update is called once per frame
	void Update () {
		
	}
	void OnDestroy(){
		int i=1;
		foreach (GameObject o in objetos) {
			o.transform.parent=null;
			o.AddComponent<Rigidbody2D>();
			o.rigidbody2D.mass=massa;
			o.rigidbody2D.gravityScale=fisicaMulti;
			o.rigidbody2D.AddTorque(massa*300*i);
			o.collider2D.enabled=true;
			// Flipping the sign makes consecutive objects spin in opposite directions.
			i=i*(-1);

		}
	}
}
