/*
 * Keeps the running score for a level and draws it as 3D digit objects. Start zeroes the static
 * counters, loads the point popup and digit prefabs from Resources, and in scenes after index 0
 * finds four digit slots and draws the score. mostrarPt and abater10 change pontos and then call
 * atualizaPlacar. atualizaPlacar swaps in new digit objects only where a character of the score
 * changed.
 */
using UnityEngine;

public class mostrarPontos : MonoBehaviour {
    public GameObject pt10;
    public GameObject pt15;
    public GameObject pt25;
    public GameObject pt30;
    public GameObject pt35;
    public GameObject pt40;
    public GameObject pt45;
    public GameObject pt50;
    public GameObject pt80;
    public GameObject pt100;
    public GameObject pt110;
    public GameObject pt150;
    public GameObject pt170;
    public GameObject pt500;
    public GameObject pt0;
    public GameObject pt1;
    public GameObject pt2;
    public GameObject pt3;

    public GameObject n0;
    public GameObject n1;
    public GameObject n2;
    public GameObject n3;
    public GameObject n4;
    public GameObject n5;
    public GameObject n6;
    public GameObject n7;
    public GameObject n8;
    public GameObject n9;
    /// <summary>
    /// Indices 0 to 9 hold the digit prefabs and index 10 the minus sign, so each score character
    /// maps straight to an index.
    /// </summary>
    public GameObject[] numeros;

	
    /// <summary>
    /// Static, so the totals persist across scene loads until Start resets them for each level.
    /// </summary>
    public static int qtdTiros =0, qtdAbatidos, pontos;
    /// <summary>
    /// The score string drawn last. atualizaPlacar compares against it so that only changed digits
    /// are redrawn.
    /// </summary>
    private string pontosAtuais = string.Empty;
    /// <summary>
    /// Four digit slots, index 0 being the leftmost character.
    /// </summary>
    public Transform[] posicoes;
    /// <summary>
    /// The digit object shown in each slot, kept so that it can be animated out when replaced.
    /// </summary>
    GameObject[] ptsDesativar = new GameObject[4];
	// Use this for initialization
	void Start () {
        // Resets the static totals, plus the static counters of Checkpoint and ContadorInimigos,
        // so each scene load begins at zero.
        qtdTiros = 0;
        qtdAbatidos = 0;
        pontos = 0;
        Checkpoint.checkpointIniciado = 0;
        ContadorInimigos.qtdInimigosVivos = 0;
        // Loading from Resources overwrites anything assigned to these fields in the inspector.
        pt10 = (GameObject)Resources.Load("prefabs/pontos/10pt");
        pt15 = (GameObject)Resources.Load("prefabs/pontos/15pt");
        pt25 = (GameObject)Resources.Load("prefabs/pontos/25pt");
        pt30 = (GameObject)Resources.Load("prefabs/pontos/30pt");
        pt35 = (GameObject)Resources.Load("prefabs/pontos/35pt");
        pt40 = (GameObject)Resources.Load("prefabs/pontos/40pt");
        pt45 = (GameObject)Resources.Load("prefabs/pontos/45pt");
        pt50 = (GameObject)Resources.Load("prefabs/pontos/50pt");
        pt80 = (GameObject)Resources.Load("prefabs/pontos/80pt");
        pt100 = (GameObject)Resources.Load("prefabs/pontos/100pt");
        pt110 = (GameObject)Resources.Load("prefabs/pontos/110pt");
        pt150 = (GameObject)Resources.Load("prefabs/pontos/150pt");
        pt170 = (GameObject)Resources.Load("prefabs/pontos/170pt");
        pt500 = (GameObject)Resources.Load("prefabs/pontos/500pt");
        numeros = new GameObject[11];
        numeros[0] = (GameObject)Resources.Load("prefabs/pontos/n0");
        numeros[1] = (GameObject)Resources.Load("prefabs/pontos/n1");
        numeros[2] = (GameObject)Resources.Load("prefabs/pontos/n2");
        numeros[3] = (GameObject)Resources.Load("prefabs/pontos/n3");
        numeros[4] = (GameObject)Resources.Load("prefabs/pontos/n4");
        numeros[5] = (GameObject)Resources.Load("prefabs/pontos/n5");
        numeros[6] = (GameObject)Resources.Load("prefabs/pontos/n6");
        numeros[7] = (GameObject)Resources.Load("prefabs/pontos/n7");
        numeros[8] = (GameObject)Resources.Load("prefabs/pontos/n8");
        numeros[9] = (GameObject)Resources.Load("prefabs/pontos/n9");
        numeros[10] = (GameObject)Resources.Load("prefabs/pontos/n-");
        posicoes = new Transform[4];
        // Only scenes after build index 0 look up MenuPt0 to MenuPt3. In scene 0 posicoes holds
        // nulls, so atualizaPlacar must not run there.
        if (Application.loadedLevel > 0)
        {
            posicoes[0] = GameObject.Find("MenuPt0").transform;
            posicoes[1] = GameObject.Find("MenuPt1").transform;
            posicoes[2] = GameObject.Find("MenuPt2").transform;
            posicoes[3] = GameObject.Find("MenuPt3").transform;
            atualizaPlacar();
        }
	}
    private void mostrar(GameObject g, Vector3 pos)
    {
        // Popups are always placed at z = 15, whatever depth the caller passed.
        pos.z = 15;
        g.transform.position = pos;
    }
    /// <summary>
    /// Takes 10 points without counting a kill. The score can go negative: -10 pads to X-10,
    /// putting the minus sign in slot 1.
    /// </summary>
    public void abater10()
    {
        pontos-=10;
        atualizaPlacar();
    }
    public void mostrarPt(int pts, Vector3 pos)
    {
        // Each call counts one kill and adds pts. Only the values listed below spawn a popup; any
        // other amount still scores, silently.
        qtdAbatidos++;
        pontos+=pts;
        switch (pts)
        {
            case 10:
                mostrar((GameObject)Instantiate(pt10), pos);
                break;
            case 15: 
                mostrar((GameObject)Instantiate(pt15), pos); 
                break;
            case 25: 
                mostrar((GameObject)Instantiate(pt25), pos); 
                break;
            case 30: 
                mostrar((GameObject)Instantiate(pt30), pos); 
                break;
            case 35: 
                mostrar((GameObject)Instantiate(pt35), pos); 
                break;
            case 40: 
                mostrar((GameObject)Instantiate(pt40), pos); 
                break;
            case 45: 
                mostrar((GameObject)Instantiate(pt45), pos); 
                break;
            case 50: 
                mostrar((GameObject)Instantiate(pt50), pos); 
                break;
            case 80: 
                mostrar((GameObject)Instantiate(pt80), pos); 
                break;
            case 100: 
                mostrar((GameObject)Instantiate(pt100), pos); 
                break;
            case 110: mostrar((GameObject)Instantiate(pt110), pos); 
                break;
            case 150: 
                mostrar((GameObject)Instantiate(pt150), pos); 
                break;
            case 170: 
                mostrar((GameObject)Instantiate(pt170), pos); 
                break;
            case 500: 
                mostrar((GameObject)Instantiate(pt500), pos); 
                break;
        }
        atualizaPlacar();
    }
    public void atualizaPlacar()
    {
        
        // Pads the previous string with X the same way so both line up by position. Going from 95
        // to 105 compares XX95 with X105 and redraws slots 1 and 2 only. Four characters cover
        // scores from -999 to 9999. The field starts empty, so the first call compares against
        // XXXX.
        pontosAtuais = pontosAtuais.PadLeft(4, 'X');
        string pontosStr = pontos.ToString().PadLeft(4, 'X');
        for (int i = pontosStr.Length-1;i>=0;i--)
        {
            if (pontosStr[i] != pontosAtuais[i])
            {
                if (pontosStr[i] != 'X')
                {
                    GameObject numPrefab;
                    // The minus sign uses numeros[10]. Every other non-padding character is a
                    // digit and indexes numeros directly.
                    if (pontosStr[i].ToString() == "-")
                    {
                        numPrefab = (GameObject)Instantiate(numeros[10], posicoes[i].position, numeros[0].transform.rotation);
                    }
                    else
                    {
                        numPrefab = (GameObject)Instantiate(numeros[System.Convert.ToInt32(pontosStr[i].ToString())], posicoes[i].position, numeros[0].transform.rotation);
                    }
                        numPrefab.transform.parent = posicoes[i]; 
                    // The old digit is not destroyed here. Its first child plays numeroSair, and
                    // the slot then refers to the new digit.
                    if (ptsDesativar[i] != null)
                    {
                        ptsDesativar[i].transform.GetChild(0).gameObject.animation.Play("numeroSair");
                    }
                    ptsDesativar[i] = numPrefab;
                }
                else
                {
                    // The slot became padding because the score lost a character. The old digit
                    // animates out and the slot is left empty.
                    if (ptsDesativar[i] != null)
                    {
                        ptsDesativar[i].transform.GetChild(0).gameObject.animation.Play("numeroSair");
                        ptsDesativar[i] = null;
                    }
                }
            }
        }
        // Stored unpadded; the next call pads it again before comparing.
        pontosAtuais = pontos.ToString();
    }
}
