/*
 * Clicking records checkpoint in the static Checkpoint.checkpointIniciar, reloads the current
 * level and resets the global time scale to 1.
 */
using UnityEngine;

public class btCkeckpoint : MonoBehaviour {
    public int checkpoint;
	void Start () {
	
	}
	

	void Update () {
	
	}
    void OnMouseDown() {
        Checkpoint.checkpointIniciar = checkpoint;
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
    }
}
