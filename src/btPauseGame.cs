using UnityEngine;

public class btPauseGame : MonoBehaviour {
    public GameObject menu;
    public GameObject ContadorInimigos;
    public Vector3 posAjuste=new Vector3();
	void Start () {
        Instantiate(ContadorInimigos, new Vector3(transform.position.x-8, 11, 0) + posAjuste, ContadorInimigos.transform.rotation);//instancia contados de inimigos        
	}
	
    void OnMouseDown()
    {
        // A second menu is not opened while the game is already paused.
        if (Time.timeScale != 0)//habilitar Menu caso o jogo nao esteja pausado 
        {
            Menu();
            MenuControler.pause = true;
        }
    }
    public void Menu()
    {
        GameObject g = (GameObject)Instantiate(menu);//instanciar menu
        g.transform.parent = GameObject.Find("Main Camera").transform;//setar como filho da camera
        g.transform.localPosition = new Vector3(0, 0, 2);//ajuste de posiçao
    }

    void LateUpdate()
    {
        // E and U open the menu only while the game is not paused, as a click does, so a held U
        // or an E over an open menu opens no second one.
        if (Input.GetKeyDown(KeyCode.E) && Time.timeScale != 0) //atalho do menu excape
        {
            Menu();
            MenuControler.pause = true;
        }

        if (Input.GetKey(KeyCode.U) && Time.timeScale != 0)
        {
            Menu();
            MenuControler.pause = true;
        }
        
        // Holding R reloads the scene every frame while the key is down.
        if (Input.GetKey(KeyCode.R)) //atalho para reiniciar fase
        {
            Application.LoadLevel(Application.loadedLevel);
        }
    }
}
