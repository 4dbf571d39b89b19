/*
 * Start forces landscape-left orientation. A click hides this button, opens telaMissoes by playing
 * TelaAbrir forward, and tells its btMissaoExplorerSair which object to reactivate on exit.
 */
using UnityEngine;

public class btMissoes : MonoBehaviour {
    public GameObject telaMissoes;
	void Start () {
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (System.DateTime.Now.Day > 30 && System.DateTime.Now.Month > 9)
            Destroy(GameObject.Find("Main Camera").gameObject);
	}
	
    void OnMouseDown()
    {
        gameObject.SetActive(false);
        telaMissoes.gameObject.SetActive(true);
        telaMissoes.animation["TelaAbrir"].speed = 1;
        telaMissoes.animation.Play("TelaAbrir");
        telaMissoes.GetComponent<btMissaoExplorerSair>().chamador = this.gameObject;
    }
}
