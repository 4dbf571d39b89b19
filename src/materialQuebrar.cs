using UnityEngine;

public class materialQuebrar : MonoBehaviour {
    public AudioSource som;
    public GameObject estilhaco;
    public Texture[] texturas = new Texture[3];
    public float Destruicao = 50;
    public float Desgastar = 40;
    public float PequenoDano = 30;
    public int ptGanhos = 50;
	// Use this for initialization
	void Start () {
        
	}
    /// <summary>
    /// Adds ptGanhos to mostrarPontos.pontos and spawns the shard effect at z = 22; Destroy only takes
    /// effect at frame end, so transform is still readable below.
    /// </summary>
    public void destruir()
    {
        Destroy(gameObject); mostrarPontos.pontos += ptGanhos;
        GameObject estilhacoTmp = (GameObject)Instantiate(estilhaco);
        Vector3 x = transform.position; x.z = 22; 
        estilhacoTmp.transform.position= x;
        if (som)
        {
            Instantiate(som, transform.position, transform.rotation);
        }
    }
    /// <summary>
    /// Thresholds are checked from highest down, so Destruicao should stay above Desgastar, which
    /// should stay above PequenoDano; texturas needs at least 3 entries.
    /// </summary>
    void OnCollisionEnter2D(Collision2D colisor)
    {
        if (colisor.relativeVelocity.magnitude > Destruicao)
            destruir();
        else if (colisor.relativeVelocity.magnitude > Desgastar)
        {            
            gameObject.transform.renderer.material.mainTexture = texturas[2];
        }
        else if (colisor.relativeVelocity.magnitude > PequenoDano)
        {            
            gameObject.transform.renderer.material.mainTexture = texturas[1];
        }        
    }
}
