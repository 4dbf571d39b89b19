/*
 * Menu button whose entry animation is stepped by hand from wall-clock time in OnGUI, so it still
 * moves while Time.timeScale is 0. Start greys out back and advance when they are unavailable. On
 * a click, each true flag's branch runs in turn, so a button can do more than one thing.
 */
using UnityEngine;

public class MenuBtReinicar : MonoBehaviour {
    System.DateTime d;
    public float time,tVida;
    public float velocidade = 0.001f;
    bool funcionar=true;
    public float limite=0.5f;
    public float delay=0.25f;
    float Tvoltar;
    public bool reinicar;
    public bool voltar;
    public bool avancar;
    public bool menu;
    public bool OpcaoReiniciar;
    public GameObject menuCheckpoints;

	// Use this for initialization
	void Start () {
        d = System.DateTime.Now; // desde quando ele teve q fazer o update
        // Speed 0 keeps the animation from advancing by itself; OnGUI writes its time directly.
        animation["BTS_entradaSaida"].speed = 0;

        if (voltar) {
            // A back button is disabled at level end or after the player is destroyed: it drops to
            // half alpha and the flag is cleared, so OnMouseDown ignores it.
            if (FimFaseChekpoint.fimFase || SpriteRobo.personDestruido) {
                renderer.material.color = new Color(1,1,1, 0.5f);
                transform.GetChild(0).gameObject.renderer.material.color = new Color(1, 1, 1, 0.5f);
                voltar = false;
            }
        }
        if (avancar) {
            if (!BDfases.PrxfaseLiberada(Application.loadedLevelName)) {
                renderer.material.color = new Color(1, 1, 1, 0.5f);
                transform.GetChild(0).gameObject.renderer.material.color = new Color(1, 1, 1, 0.5f);
                avancar = false;
            }
        }
	}
	void LateUpdate () {
	}
    void OnMouseDown() {
        if (reinicar) {
            // Shrinking by 20% gives press feedback.
            gameObject.transform.localScale *= 0.8f;
            Checkpoint.checkpointIniciar = 0;
            Application.LoadLevel(Application.loadedLevel);
            Time.timeScale = 1;
        }
        if (OpcaoReiniciar) {
            gameObject.transform.localScale *= 0.8f;
            Instantiate(menuCheckpoints, transform.position, transform.rotation);
            // The grandparent menu is hidden while the spawned checkpoint menu is shown.
            transform.parent.parent.gameObject.SetActive(false);
        }
        if (menu) {
            gameObject.transform.localScale *= 0.8f;
            Application.LoadLevel(0);
            Time.timeScale = 1;
        }
        if (voltar) {
            gameObject.transform.localScale *= 0.8f;
            GameObject.Find("Menu").GetComponent<MenuControler>().retroceder();
        }
        if (avancar) {
            if (BDfases.PrxfaseLiberada(Application.loadedLevelName)) {
                gameObject.transform.localScale *= 0.8f;
                Time.timeScale = 1;
                Application.LoadLevel(Application.loadedLevel + 1);
            }
        }
    }
    void OnGUI() {
        if (funcionar) {
            // t is the number of real seconds since the last OnGUI call.
            System.TimeSpan s = System.DateTime.Now - d;
            double t = s.TotalSeconds;
            d = System.DateTime.Now;
            if (d <= System.DateTime.Now) {
                // Elapsed time first fills tVida until it passes delay; only then does the
                // animation move.
                if (delay < tVida) {
                    if (t < 1) {
                        if (animation["BTS_entradaSaida"].time < limite) {
                            // Each step adds velocidade × t × 600. With the default 0.001 and t =
                            // 0.02, that is 0.012, or 0.6 per second. Steps where t is 1 or more
                            // are skipped.
                            animation["BTS_entradaSaida"].time += System.Convert.ToSingle(velocidade * (t / 1) * 600);
                        }
                        else animation["BTS_entradaSaida"].time = limite;
                        // Only a limite above 1, such as the 1.5 set by retroceder, lets the time
                        // pass 1 and remove the button.
                        if (animation["BTS_entradaSaida"].time > 1) { Destroy(gameObject); }
                        time = animation["BTS_entradaSaida"].time;
                    }
                    else d = System.DateTime.Now;
                }
                else {
                    tVida += System.Convert.ToSingle(velocidade * (t / 1) * 600);
                }
            }
            else d = System.DateTime.Now;
        }
    }
    /// <summary>
    /// Stops the stepping in OnGUI and leaves the animation where it is.
    /// </summary>
    void pararAnimaçao() {
        funcionar = false;
    }
}
