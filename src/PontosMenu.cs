/*
 * Shows a score of up to four characters as digit objects that animate into place. The animation
 * is driven from OnGUI by real clock time, not game time. On the first OnGUI call after Start,
 * mostrar pads the score, escrever spawns one digit object for each non-padding character, and
 * inicializar starts their entry clips from zero. timeVida then counts up until it passes delay,
 * and after that each elapsed interval moves every digit's clip time forward by hand.
 */
using UnityEngine;
using System.Collections;

public class PontosMenu : MonoBehaviour {

    public mostrarPontos pts;
    public ArrayList anim = new ArrayList();
    public int pontos = 1987;
    public Transform[] posicoes;
    public Vector3 scalePontos = new Vector3();
    public float velocidade = 0.001f;
    public bool avancar = true, mostrarAtivado = true;
    private bool mostrado;
    public float delay;
    private float timeVida;
    public GameObject [] icones;
    static public bool pause = true;
    public float time;
    private float scaleAnterior;
    private System.DateTime d;
    // Use this for initialization
    void Start()
    {
        d = System.DateTime.Now;
        scaleAnterior = Time.timeScale;
        pts = GameObject.Find("Main Camera").GetComponent<mostrarPontos>();
    }

    /// <summary>
    /// Hides every icon and then shows only icones[i].
    /// </summary>
    public void icone(int i)
    {
        foreach (GameObject g in icones)
        {
            g.SetActive(false);
        }
        icones[i].SetActive(true);
    }


    void OnGUI()
    {
        if (d < System.DateTime.Now)
        {
            if (!mostrado)
            {
                mostrar();
                mostrado = true;
                inicializar();
            }
            // This is the wall-clock gap since the last OnGUI call, so a paused timeScale does not
            // stop the count.
            System.TimeSpan i = System.DateTime.Now - d;
            double t = i.TotalSeconds;
            d = System.DateTime.Now;
            if (delay < timeVida)
            {
                foreach (Animation animacao in anim)
                {
                    // A gap of one second or more is skipped rather than applied in one jump.
                    if (t < 1)
                    {
                        // With velocidade 0.001 and a gap of 0.02 s, the clip advances by 0.001 ×
                        // 0.02 × 600 = 0.012 s.
                        animacao["numeroEntrar"].time += System.Convert.ToSingle(velocidade * (t / 1f) * 600);
                    }
                }
            }
            else
            {
                // Gaps of 0.35 s or more do not count toward the delay.
                if (t < 0.35f)
                {
                    timeVida += System.Convert.ToSingle(velocidade * (t / 1f) * 600);
                }
            }
        }
        else
        {
            d = System.DateTime.Now;
        }
    }

    private void mostrar()
    {
        if (mostrarAtivado){
            anim = new ArrayList();
            // For example, 57 becomes "XX57", and no digit object is made for an X.
            string p = pontos.ToString().PadLeft(4, 'X');
            escrever(p);
        }
    }

    public void inicializar()
    {
        foreach (Animation animacao in anim)
        {
            
            animacao["numeroEntrar"].time = 0;
            animacao.Play("numeroEntrar");
        }
    }

    public void escrever(string pt)
    {
        if (!pts){
            pts = GameObject.Find("Main Camera").GetComponent<mostrarPontos>();
        }
        
        pt = pt.PadLeft(4, 'X');
        // Characters are read right to left, and character pont goes to posicoes[pont], so
        // posicoes needs four entries.
        for (int pont = pt.Length - 1; pont >= 0; pont--)
        {
            if (pt[pont] != 'X')
            {
                GameObject novoG;
                if (pt[pont] == '-')
                {
                    // A minus sign uses numeros[10].
                    novoG = (GameObject)Instantiate(pts.numeros[10], posicoes[pont].position, pts.numeros[0].transform.rotation);
                }
                else
                {
                    // Any other character is parsed as a digit index from 0 to 9, and a non-digit
                    // makes Convert.ToInt32 throw FormatException.
                    novoG = (GameObject)Instantiate(pts.numeros[System.Convert.ToInt32(pt[pont].ToString())], posicoes[pont].position, pts.numeros[0].transform.rotation);
                }
                // A scalePontos.x of zero keeps the prefab's own scale.
                if (scalePontos.x != 0){
                    novoG.transform.localScale = scalePontos;
                }
                novoG.transform.parent = posicoes[pont];
                // The clip to drive is taken from the Animation on the digit's first child.
                anim.Add(novoG.transform.GetChild(0).animation);
            }
        }
    }
}
