/*
 * Folder button that lays out a group's mission buttons. A click is accepted only while no group
 * is being built; it records ID in the static GRUPO and calls sairRe on the AbrirFase of every
 * robo-tagged object. Update then spawns qtdBts copies of telaMissoes one after another, while the
 * camera background fades toward this button's child sprite color. The static criandoBTS blocks
 * other folder clicks until the grid is finished.
 */
using UnityEngine;

public class btMissaoGrupo : MonoBehaviour {
    public static string GRUPO = null;
    private bool criarBts;
    public int qtd;
    public int qtdBts=10;
    public GameObject telaMissoes;
    public Transform pos;
    public string ID = "0";
    private float time;
    private int coluna;
    private int linha;
    
	void Start () {
        c = transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color;
        criandoBTS = false;
	}
    private Color c;
    public static bool criandoBTS;
	void Update () {
        if (criarBts)
        {
            GameObject.Find("Main Camera").camera.backgroundColor = Color.Lerp(GameObject.Find("Main Camera").camera.backgroundColor, c, 1.35f * Time.deltaTime);
            if (qtdBts > qtd)
            {
                // A new button appears about every 0.15 seconds, and the counter restarts after
                // each spawn.
                if (time > 0.15f)
                {
                    time = 0;
                    GameObject go = (GameObject)Instantiate(telaMissoes,
                        pos.position+new Vector3(coluna*3.4f, -linha*3.2f, 0),
                        telaMissoes.transform.rotation);

                    // FaseID is one-based, and four buttons fill a row before the next row starts
                    // 3.2 units lower. With qtdBts 10, the sixth button (qtd 5) gets FaseID 6 at
                    // column 1, row 1, offset (3.4, -3.2).
                    go.GetComponent<AbrirFase>().FaseID = (qtd + 1).ToString();
                    coluna++;
                    qtd++;
                    if (coluna == 4)
                    {
                        coluna = 0;
                        linha++;
                    }
                }
                else
                {
                    time += Time.deltaTime;
                }
            }
            else
            {
                qtd = 0;
                criarBts = false;
                criandoBTS = false;
            }
        }
	}
    void OnMouseDown() {
        if (!criandoBTS)
        {
            criandoBTS = true;
            GRUPO = ID;
            coluna = 0;
            linha = 0;
            qtd = 0;
            criarBts = true;
            this.gameObject.GetComponent<AudioSource>().Play();
            animation.Play("iconePastaSelect");
            GameObject[] robos = GameObject.FindGameObjectsWithTag("robo");
            foreach (GameObject robo in robos)
            {
                robo.GetComponent<AbrirFase>().sairRe();
            }
        }
    }
}
