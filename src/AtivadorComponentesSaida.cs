using UnityEngine;

/// <summary>
/// Makes the collider solid once the first object leaves it, then removes this script so that
/// happens once.
/// </summary>
public class AtivadorComponentesSaida : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerExit2D(Collider2D c){
		collider2D.isTrigger=false;
		Destroy(this);
	}
}
