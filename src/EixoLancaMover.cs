using UnityEngine;

/// <summary>
/// Spins this object by rodar degrees per second each physics step and keeps every pts object at
/// its parent's rotation.
/// </summary>
public class EixoLancaMover : MonoBehaviour {
	public Vector3 rodar;
	public GameObject[] pts;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
		transform.Rotate(rodar * Time.deltaTime);
		foreach(GameObject pt in pts ){
			pt.transform.rotation = transform.parent.transform.rotation;
		}
	}
}
