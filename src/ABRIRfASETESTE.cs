using UnityEngine;

/// <summary>
/// Empty test placeholder.
/// </summary>
public class ABRIRfASETESTE : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
