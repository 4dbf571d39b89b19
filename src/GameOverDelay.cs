using UnityEngine;

/// <summary>
/// Waits three seconds, then opens the menu through the btPause object, sets MenuControler.pause
/// and removes itself, so it runs once.
/// </summary>
public class GameOverDelay : MonoBehaviour {
	private float t = 3;

	void LateUpdate () {
		if(t<=0){
			GameObject.Find("btPause").GetComponent<btPauseGame>().Menu();
			MenuControler.pause = true;
			Destroy(this);
		}else{
			t -= Time.deltaTime;
		}
	}
}
