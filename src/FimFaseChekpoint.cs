/*
 * Ends the level the first time a "robo" or "arma" object enters this trigger. It unlocks the
 * level through BDfases, places the end menu 2 units in front of the main camera, sets the restart
 * button to advance and starts a fade out. The static fimFase flag, reset in Start, stops later
 * entries from repeating this.
 */
using UnityEngine;

public class FimFaseChekpoint : MonoBehaviour {
	public GameObject menu;
	public static bool fimFase = false;

	// Use this for initialization
	void Start () {
		fimFase = false;
		gameObject.tag = "neutroMissel";
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D C){
		if(!fimFase && (C.gameObject.tag == "robo"||C.gameObject.tag == "arma")){
			fimFase = true;
			BDfases.LiberarFase(Application.loadedLevelName);
			GameObject a = ((GameObject)Instantiate(menu));
			a.transform.parent = GameObject.Find("Main Camera").transform;
			a.transform.localPosition = new Vector3(0,0,2);
			MenuControler.pause = false;
			GameObject.Find("Menu_BT").GetComponent<MenuBtReinicar>().avancar = true;
			GameObject.Find("Main Camera").GetComponent<Fade>().BeginFade(FadeDir.Out);
		}
	}
}
