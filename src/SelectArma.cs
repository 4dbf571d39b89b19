/*
 * Pauses the game at start and shows a column of weapon buttons right of the screen centre, 40
 * pixels apart. The first four buttons enable armas entries 0 to 3, so the array needs at least
 * four entries. The last two buttons move a named weapon object into place instead. Any choice
 * resumes time and disables this component, which stops the menu from drawing.
 */
using UnityEngine;

public class SelectArma : MonoBehaviour {

		// Use this for initialization
		public MonoBehaviour[] armas;
		void Start () {
				Time.timeScale = 0f;
		}
	
		// Update is called once per frame
		void Update () {
		
		}
		void OnGUI(){
				if (GUI.Button(new Rect(Screen.width/2+50, 0, 100, 30), "Serra")){
				armas[0].enabled=true;
				Time.timeScale = 1f;
				enabled=false;
				}
		if (GUI.Button(new Rect(Screen.width/2+50, 40, 100, 30), "RaiosRoxo")){
			armas[1].enabled=true;
			Time.timeScale = 1f;
			enabled=false;
		}
		if (GUI.Button(new Rect(Screen.width/2+50, 80, 100, 30), "RaiosAzul")){
			armas[2].enabled=true;
			Time.timeScale = 1f;
			enabled=false;
		}
		if (GUI.Button(new Rect(Screen.width/2+50, 120, 100, 30), "Plasma")){
			armas[3].enabled=true;
			Time.timeScale = 1f;
			enabled=false;
		}
		if (GUI.Button(new Rect(Screen.width/2+50, 160, 100, 30), "MultiSerras")){
			GameObject.Find("ArmaSerra").transform.position = new Vector3(-21,3,20);
			Time.timeScale = 1f;
			enabled=false;
		}
		if (GUI.Button(new Rect(Screen.width/2+50, 200, 100, 30), "Lanças")){
			GameObject.Find("ArmaLança").transform.position = new Vector3(-14,-17,20);
			Time.timeScale = 1f;
			enabled=false;
		}
		}
}
