using UnityEngine;

public class naves : MonoBehaviour 
{
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Moves 3 units per second along its own negative z axis.
		transform.Translate(0,0,-3*Time.deltaTime);
	}
}
