using UnityEngine;

/// <summary>
/// Empty finish component; its handlers do nothing, so contact with it has no effect.
/// </summary>
public class FImFase : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(){
	
		}
	
	void OnCollisionEnter2D(){
	
		 }
}
