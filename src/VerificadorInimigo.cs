/*
 * Marks enemies that stay inside this trigger once it has been alive for more than 2 seconds. Each
 * new enemy is first resolved from a ParteInimigo part to its pai, then checked with the inherited
 * ApenasInimigo. An accepted enemy is recorded, gets an alvo marker that follows it, and costs
 * points through the camera's mostrarPontos.abater10. Start places the object once, at the camera
 * position shifted by corr on x.
 */
using UnityEngine;
using System.Collections;

public class VerificadorInimigo : DestroyInimigos {
    private mostrarPontos pontos;
	public GameObject alvo;
    public int corr=-19;
    private ArrayList marcados = new ArrayList();
    private float timeinicio;
    public bool detectarInimigo = true;
	void Start () {
        // Start clears the static parar, which every instance shares.
        VerificadorInimigo.parar = false;
        transform.position = GameObject.Find("Main Camera").transform.position+new Vector3(corr, 0,0);
        timeinicio = 0f;
        pontos = GameObject.Find("Main Camera").GetComponent<mostrarPontos>();
	}

    public static bool parar=false;
    void LateUpdate()
    {
        if (timeinicio > 2f)
        {
        }
        else
        {
            // timeinicio stops growing once it passes 2, so it only serves as the arming delay
            // that verificador reads.
            timeinicio += Time.deltaTime;
        }  
    }
    void OnTriggerEnter2D(Collider2D c)
    {
    }
    void OnTriggerStay2D(Collider2D c)
    {
        verificador(c);
    }
    void verificador(Collider2D c) {
        if (timeinicio > 2f)
        {
            GameObject inimigo = c.gameObject;
            if (inimigo.GetComponent<ParteInimigo>())
            {
                inimigo = inimigo.gameObject.GetComponent<ParteInimigo>().pai;
            }

            // marcados remembers every enemy already marked, so staying inside the trigger never
            // deducts points twice.
            if (!marcados.Contains(inimigo) && ApenasInimigo(inimigo))
            {
                marcados.Add(inimigo);
                GameObject obj=(GameObject)Instantiate(alvo, inimigo.transform.position, alvo.transform.rotation);
                obj.GetComponent<alvoFailed>().alvo = inimigo.gameObject.transform;
                pontos.abater10();
            }
        }
    }
}
