using UnityEngine;

public class MissaoInfo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnEnterDown() {
        // Plays the open clip backwards from its end to close the screen.
        animation["TelaAbrir"].speed = -1;
        animation["TelaAbrir"].time = transform.parent.animation["TelaAbrir"].length;
        animation.Play("TelaAbrir");
    }
}
