/*
 * Provides fading out and in through the Fade01 component on the same object, and loading the
 * scene named menu.
 */
using UnityEngine;

public class faseFinalControler : MonoBehaviour {
	void Start () {
	
	}
	

	void Update () {
	
	}

    void escurecer()
    {
        GetComponent<Fade01>().BeginFade(FadeDir.Out);
    }

    void clarear()
    {
        GetComponent<Fade01>().BeginFade(FadeDir.In);
    }

    void menu()
    {
        Application.LoadLevel("menu");
    }
}
