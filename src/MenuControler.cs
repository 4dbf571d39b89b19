using UnityEngine;

public class MenuControler : MonoBehaviour {

    public bool avancar=true;
    bool iniPlacares = true;
    public Sprite voltar;
    
    public static bool pause=true;
    float scaleAnterior;

    System.DateTime d;
    public float time;
    public GameObject placarPontos, placarTotal;
    public MenuBtReinicar[] bts;
    public float velocidade = 0.001f;

    void Start() {
        // Renames itself first so that Find("Menu") always returns some menu. A copy that finds
        // another menu destroys itself and goes no further.
        name = "Menu";
        GameObject menu = GameObject.Find("Menu").gameObject;
        if (menu && (menu.gameObject != gameObject)) { //	se o menu não estiver na cena, o menu vai ser destruido, mas para isso acontecer, tem que checar se ele já existe...
            Destroy(gameObject);
            return;
        }

        d = System.DateTime.Now; // desde quando ele teve q fazer o update
        scaleAnterior = Time.timeScale;
        // Pauses the game for as long as the menu is open. The previous scale is restored when the
        // menu closes.
        Time.timeScale = 0;
        name = "Menu";
        GameObject.Find("Main Camera").GetComponent<AudioListener>().enabled = false;
        foreach (MenuBtReinicar b in bts) {//se o botão existe ele mantém arrativa senão o desativa
            // SetActive(b) relies on the bool conversion of the Unity object; an empty or destroyed
            // slot has no object left and is skipped.
            if (b) b.gameObject.SetActive(b);
        }
    }
    void OnGUI() {
        // The wall-clock delta drives the clip because timeScale is 0. Gaps of one second or more
        // are ignored when moving forward.
        if (d < System.DateTime.Now) {
            System.TimeSpan s = System.DateTime.Now - d;
            double t = s.TotalSeconds;
            d = System.DateTime.Now;
            time = animation["MenuEntrar"].time;
            // pontos runs once the entry animation is almost finished. iniPlacares then stops it
            // from running again.
            if (animation["MenuEntrar"].time > 0.99f) {
                pontos();
            }
            if (avancar) {
                if (t < 1) {
                    animation["MenuEntrar"].time += System.Convert.ToSingle(velocidade * (t / 1) * 600);
                }
            } else {
                if (animation["MenuEntrar"].time > 0) {
                    animation["MenuEntrar"].time -= System.Convert.ToSingle(velocidade * (t / 1) * 600);
                } else {
                    Time.timeScale = scaleAnterior;
                    Destroy(gameObject);
                }
            }
        } else d = System.DateTime.Now;
        // Closes the menu when velocidade is negative and the "menuFimFase" clip has run back to
        // 0.
        if (velocidade < 0) {
            if (animation["menuFimFase"].time <= 0) {
                Time.timeScale = scaleAnterior;
                Destroy(gameObject);
                pause = false;
            }
        }
    }
    void pontos() {//exextuda apenas uma vez, em OnGui
        if (iniPlacares && !pause) {
            //pontos  por checkpoint
            int pCheckpoint;
            // Example: starting from checkpoint 0 gives 3000 points and checkpoint 2 gives 1000.
            // Past checkpoint 3 the value goes negative.
            pCheckpoint = 3000 - 1000 * Checkpoint.checkpointIniciado;
            if (pCheckpoint > 9999) { pCheckpoint = 9999; }
            //pontos por inimigos
            int pInimigo;
            // Example: 2 enemies still alive gives 2000 − 500 = 1500 points. Five or more gives 0.
            if (ContadorInimigos.qtdInimigosVivos < 5) { pInimigo = 2000 - ContadorInimigos.qtdInimigosVivos * 250; } else { pInimigo = 0; }
            if (pInimigo > 9999) { pInimigo = 9999; }
            //pontos por precisao
            int pPrecisao = 0;
            // Precision is 1000 × kills / shots. Example: 8 kills from 10 shots gives 800. Ratios
            // of 10 or more are capped at 9999; no shots gives 0.
            if (mostrarPontos.qtdTiros == 0) { pPrecisao = 0; } else if (((float)mostrarPontos.qtdAbatidos / (float)mostrarPontos.qtdTiros) < 10) { pPrecisao = System.Convert.ToInt32(1000 * ((float)mostrarPontos.qtdAbatidos / (float)mostrarPontos.qtdTiros)); } else { pPrecisao = 9999; }



            //placarInimigosAbatidos
            iniPlacares = false;
            //criar placaresPontos
            GameObject p;// objeto do placar para ser clonado
            p = (GameObject)Instantiate(placarPontos, new Vector3(0, 0, 0), GameObject.Find("pointsAd01").transform.rotation);// clona o objeto
            p.transform.parent = GameObject.Find("pointsAd01").transform;// defini o objeto clonado como filho do adicionador
            p.transform.localPosition = new Vector3(0, 0, 0);// objeto se ajusta a posição no pai
            p.GetComponent<PontosMenu>().pontos = pCheckpoint;//manda pontos para score
            p.GetComponent<PontosMenu>().icone(0);

            p = (GameObject)Instantiate(placarPontos, new Vector3(0, 0, 0), GameObject.Find("pointsAd02").transform.rotation);
            p.transform.parent = GameObject.Find("pointsAd02").transform;
            p.transform.localPosition = new Vector3(0, 0, 0);
            p.GetComponent<PontosMenu>().pontos = pInimigo;
            p.GetComponent<PontosMenu>().delay = 0.5f;
            p.GetComponent<PontosMenu>().icone(2);

            p = (GameObject)Instantiate(placarPontos, new Vector3(0, 0, 0), GameObject.Find("pointsAd03").transform.rotation);
            p.transform.parent = GameObject.Find("pointsAd03").transform;
            p.transform.localPosition = new Vector3(0, 0, 0);
            p.GetComponent<PontosMenu>().pontos = pPrecisao;
            p.GetComponent<PontosMenu>().delay = 1f;
            p.GetComponent<PontosMenu>().icone(1);

            p = (GameObject)Instantiate(placarTotal, new Vector3(0, 0, 0), GameObject.Find("pointsAd04").transform.rotation);
            p.transform.parent = GameObject.Find("pointsAd04").transform;
            p.transform.localPosition = new Vector3(0, 0, 0);
            // The total also includes the points counted by mostrarPontos during play.
            p.GetComponent<PontosMenu>().pontos = pCheckpoint + pInimigo + mostrarPontos.pontos + pPrecisao;
            p.GetComponent<PontosMenu>().delay = 1.5f;


            //salvar pontos no banco de dados
            int fase = Application.loadedLevel - 1;
            int pontos = pCheckpoint + pInimigo + mostrarPontos.pontos + pPrecisao;
            // The three bonus flags need the full score: no checkpoint used, no enemies left
            // alive, and a kills-to-shots ratio of at least 1.
            int habilidadeRoboFase = pCheckpoint == 3000 ? 1 : 0;
            int antiMissel = pInimigo >= 2000 ? 1 : 0;
            int controleZerado = pPrecisao >= 1000 ? 1 : 0;
            BDfases.salvarDadosFase(fase, pontos, habilidadeRoboFase, antiMissel, controleZerado);
        }
    }
    /// <summary>
    /// Marks the robot as destroyed, which greys out the back button, and hands off to
    /// GameOverDelay.
    /// </summary>
    public static void menu() {
        GameObject p = new GameObject();
        SpriteRobo.personDestruido = true;
        p.AddComponent<GameOverDelay>();
    }
    public void retroceder() {
        foreach (MenuBtReinicar b in bts) {
            if (b) b.limite = 1.5f;
        }
        Destroy(gameObject);
        Time.timeScale = 1;
        GameObject.Find("Main Camera").GetComponent<AudioListener>().enabled = true;
        d = System.DateTime.Now;// desde quando ele teve q fazer o update
        // Jumps the entry clip to its end and sets avancar false so OnGUI plays it backwards.
        animation["MenuEntrar"].time = animation["MenuEntrar"].length;
        avancar = false;
        MenuControler.pause = true;
    }
}
