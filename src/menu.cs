/*
 * Drives the level-select menu. Start creates a stored player ID if there is none and marks each
 * unlocked level button with a green LED instance. It hides child renderers according to the saved
 * LED value and shows the summed saved points. Update ends the opening screen after five seconds,
 * but only on the first menu visit. LateUpdate turns a touch or click into a raycast that quits,
 * changes page or loads a level. It glides this object toward the current page target and pulses
 * the colour of LED-tagged materials.
 */
using UnityEngine;
using System;

public class menu : MonoBehaviour {
    DateTime dt;
    public Texture imgAbertura;
    public bool abertura = true;
    public static int contAbertura = 0;
    public static int vert;
    public int liberar = 100;
    private bool loading;
    public GameObject screenLoading;
    public GameObject LedVerde;
    public GameObject sair;
    public GameObject alvo;
    public static int pag;
    public AudioSource somAbreFase;
    public AudioSource somNavegar;
    public AudioSource somFaseBloq;
    GameObject[] texturas;
    float RG;
    int m = -1;
    
	// Use this for initialization
	Vector3 p = new Vector3();
    void Start()
    {
        if (PlayerPrefs.GetString("ID", "0") == "0")
        {
            // Generates the ID only once: three numbers from 0 to 89 joined by dashes, for example
            // 12-7-88. Later runs then keep it.
            System.Random r = new System.Random();
            string id = r.Next(0, 90).ToString();
            id += "-" + r.Next(0, 90) + "-" + r.Next(0, 90);
            PlayerPrefs.SetString("ID", id);
        }
        screenLoading.GetComponent<GUITexture>().enabled = false;
        // Deadline for the opening image, checked against the clock in Update.
        dt = DateTime.Now.AddSeconds(5);
        GameObject[] botoes = GameObject.FindGameObjectsWithTag("botao");
        // pag is static, so coming back to the menu reopens the page chosen last.
        alvo = GameObject.Find("alvo" + pag);
        
        foreach (GameObject a in GameObject.FindGameObjectsWithTag("botao"))
        {            
            // Button names are level numbers, padded to two digits in PlayerPrefs keys, so button
            // 7 reads F007LIB. Buttons 1 and 32 count as unlocked regardless of saved data.
            if(PlayerPrefs.GetInt("F0" + a.name.PadLeft(2,'0') + "LIB",0)==1 || a.transform.name == "1" || a.transform.name == "32")
            {
                GameObject LED = (GameObject)Instantiate(LedVerde); 
                foreach (GameObject x in botoes)
                {
                    if (x.transform.name == a.transform.name)
                    {
                        LED.transform.position = a.transform.position;
                        break;
                    }
                }
                LED.transform.position = a.transform.position + new Vector3(-0.4f, 0.8f, -0.5f);
                // The saved LED value picks which of the three children stay visible. 2 hides
                // child 2, and 1 hides children 0 and 2. 0, or no saved value, hides all three.
                // Any other value hides none.
                if (PlayerPrefs.GetInt("F0" + a.name.PadLeft(2, '0') + "LED", 0) == 2)
                {
                    a.transform.GetChild(2).transform.renderer.enabled = false;
                }
                else if (PlayerPrefs.GetInt("F0" + a.name.PadLeft(2, '0') + "LED", 0) == 1)
                {
                    
                    a.transform.GetChild(0).transform.renderer.enabled = false;
                    a.transform.GetChild(2).transform.renderer.enabled = false;
                }
                if (PlayerPrefs.GetInt("F0" + a.name.PadLeft(2, '0') + "LED", 0) == 0)
                {
                    a.transform.GetChild(0).transform.renderer.enabled = false;
                    
                    a.transform.GetChild(1).transform.renderer.enabled = false;
                    
                    a.transform.GetChild(2).transform.renderer.enabled = false;
                }
            }
            else
            {
                // Locked buttons get no LED, and all three children are hidden.
                a.transform.GetChild(0).transform.renderer.enabled = false;
                a.transform.GetChild(1).transform.renderer.enabled = false;
                a.transform.GetChild(2).transform.renderer.enabled = false;
            }
        }
        texturas = GameObject.FindGameObjectsWithTag("LED");
        int pontos = 0;
        // Sums saved scores for levels 1 to 56, keys F001PTS through F056PTS.
        for (int i = 1; i <= 56; i++)
        {
            pontos+= PlayerPrefs.GetInt("F0"+i.ToString().PadLeft(2,'0')+"PTS",0);
        }
        GameObject.Find("PontosTotais").GetComponent<TextMesh>().text = pontos.ToString();
    }
	// Update is called once per frame
	void Update () {
        // contAbertura is static, so the opening only times out on the first visit. Later visits
        // clear abertura at once.
        if (contAbertura == 0)
        {
            if (abertura && dt < DateTime.Now)
            {
                abertura = false;
                contAbertura++;
            }
        }
        else
        {
            abertura = false;
        }
    }
    void LateUpdate()
    {
        float distance = 50.0f;
        if (Input.touchCount > 0 || Input.GetMouseButton(0))
        {
            RaycastHit hit = new RaycastHit();
            // A touch takes priority over the mouse. The ray is cast only 50 units.
            Ray mobileTouchRay = Camera.main.ScreenPointToRay(Input.touchCount > 0 ? (Vector3)Input.GetTouch(0).position : Input.mousePosition);
            p = mobileTouchRay.origin + mobileTouchRay.direction * distance * 10;
            if (Physics.Raycast(mobileTouchRay, out hit, distance))
            {
                if (hit.transform.gameObject == sair.gameObject)
                {                    
                    Application.Quit();
                    print("sair");
                    return;
                }
                if (hit.transform.tag == "controls")
                {
                    // Page control names are page numbers. The object named alvo plus that name
                    // becomes the glide target. A non-numeric name would make Convert.ToInt16
                    // throw.
                    alvo = GameObject.Find("alvo" + hit.transform.gameObject.name);
                    pag = Convert.ToInt16(hit.transform.name);
                    if (!somNavegar.isPlaying) somNavegar.Play();
                    return;
                }
                if (hit.transform.tag == "botao")
                {
                    bool abriuFase = false;
                    if (PlayerPrefs.GetInt("F0"+hit.transform.name.PadLeft(2,'0') + "LIB", 0) == 1 || hit.transform.name=="32" || hit.transform.name=="1")
                    {
                        // A level also has to be numbered below liberar (100 by default) to load.
                        // Scene names are FASE0 plus two digits, for example FASE032.
                        if (Convert.ToInt16(hit.transform.name) < liberar)
                        {
                            MenuInterFases.iniciaLoading();
                            Application.LoadLevel("FASE0" + hit.transform.name.PadLeft(2, '0'));
                            somAbreFase.Play();
                            abriuFase = true;
                        }
                    }
                    // The blocked sound covers locked levels and unlocked ones at or above
                    // liberar.
                    if (!abriuFase && !somFaseBloq.isPlaying)
                        somFaseBloq.Play();
                }
                
            }
        }
        if (alvo)
            gameObject.transform.position = Vector3.Slerp(transform.position, alvo.transform.position, 5 * Time.deltaTime);
        // RG pulses the shared colour of every LED-tagged material between grey 0.35 and white, at
        // 0.75 per second. It starts at 0, so the first frame drops below 0.35 and turns the
        // direction upward.
        Color cor = new Color(RG, RG, RG, 1);
        foreach (GameObject x in texturas)
        {
            x.renderer.sharedMaterial.color = cor;
        }
        RG += (0.75f * m) * Time.deltaTime;
        if (RG <= 0.35f)
        {
            m = 1;
        }
        if (RG >= 1)
        {
            m = -1;
        }
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
    }    
}
