using UnityEngine;

/// <summary>
/// Holds the testeAnim animation at 0.5 seconds every frame.
/// </summary>
public class NewBehaviourScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		animation["testeAnim"].time=0.5f;         
	
	}
}
