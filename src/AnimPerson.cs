using UnityEngine;

/// <summary>
/// Empty behaviour; it has no effect on the object it sits on.
/// </summary>
public class AnimPerson : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}


}
