/*
 * An enemy flyer that visits the alvo waypoints in turn. It pauses near each one, eases its speed
 * toward a target speed for each waypoint, and raises its turbine volume with that speed. Reaching
 * the last waypoint unlocks the stage and opens the menu. Start registers the flyer with the
 * camera's GestorInimigos. A hit by either kind of fireball explodes it: the fireball detonates,
 * the menu is called, particles appear, and the flyer is destroyed together with the rotation and
 * walking components of named scene objects. Every collider is also passed to
 * DestroyObjetoColisor.
 */
using UnityEngine;

public class QuadricopteroMetralhaMover : DestroyInimigos {

    private AudioSource SomTurbina;
    public float massaGomos = 100;
    public GameObject gosmaFerido, gosmaDestroy;
    public GameObject[] alvo;
    private int alvoAtual = 0;
    public float velocidadeIncial = 10, distanciaPoint = 0.5f;
    public float velocidadeGirar = 4.5f;
    public float[] Velocidade;
    /// <summary>
    /// tparadoAtual is the time spent waiting at the current waypoint, and tparadoNew is the length
    /// of that wait.
    /// </summary>
    private float velAdc,velocidade = 10, tparadoNew,tparadoAtual;
    public bool loop = true;
    private float velocidadeDesejada, velocidadeAtual;
    public GameObject cabeca, menu;
    public GameObject particulasDestruicao;
    public float timeParado = 2;
    public bool moscaAtivada = true, Slerp = true;
    public float som = 0.1f;
    void Start()
    {
        velocidade = velocidadeIncial;
        GameObject.Find("Main Camera").GetComponent<GestorInimigos>().enabled = true;
        GameObject.Find("Main Camera").GetComponent<GestorInimigos>().alvo = this.gameObject;
        // Velocidade holds a target speed per waypoint and must have at least as many entries as
        // alvo.
        velocidadeDesejada = Velocidade[0];
        SomTurbina = GetComponent<AudioSource>();
    }
    void LateUpdate()
    {
        // Being within 4.5 units counts as arrival, and the waiting timer then runs.
        if (Vector2.Distance(transform.position, alvo[alvoAtual].transform.position) < 4.5f)
        {
            if (tparadoAtual > tparadoNew)
            {
                if (alvoAtual == alvo.Length - 1)
                {
                    finaliza();
                    if (loop)
                    {
                        // With loop set, the index is reset to 0 and then incremented below, so
                        // the next target is waypoint 1.
                        alvoAtual = 0;
                    }
                    else{
                        this.enabled = false;
                        return;
                    }
                }
                if (moscaAtivada)
                {
                    tparadoAtual = 0;
                    System.Random r = new System.Random();
                    // r.Next(1, 3) gives a pause of 1 or 2 seconds.
                    tparadoNew = r.Next(1, 3);
                }
                else
                {
                    // This puts the timer past its limit, so the next frame near a waypoint moves
                    // on without pausing.
                    tparadoAtual = tparadoNew + 1;
                }
                alvoAtual++;
                velocidadeDesejada = Velocidade[alvoAtual];
            }
            else
            {
                tparadoAtual += Time.deltaTime;
            }
        }
        if (Slerp){
            // Slerp moves a fraction, speed × delta time, of the remaining way to the target, so
            // the flyer slows as it closes in. MoveTowards moves a fixed distance instead.
            transform.position = Vector3.Slerp(transform.position, alvo[alvoAtual].transform.position,
                                           velocidadeAtual * Time.deltaTime);
        }else{
            transform.position = Vector3.MoveTowards(transform.position, alvo[alvoAtual].transform.position,
                                           velocidadeAtual * Time.deltaTime);
        }
        // The speed closes 75% of the gap per second. Going from 0 toward 10 with a 0.02 s frame,
        // the first step is 10 × 0.02 × 0.75 = 0.15.
        velocidadeAtual += (velocidadeDesejada - velocidadeAtual) * Time.deltaTime * 0.75f;
        // At speed 10 with som at 0.1, the volume is 0.1 + 0.35 = 0.45.
        SomTurbina.volume = som + velocidadeAtual * 0.035f;


    }
    public void Morrer()
    {
        Destroy(cabeca);
        Instantiate(gosmaDestroy, transform.position, transform.rotation);
    }

    void finaliza()
    {
        print("finalizando " + alvoAtual);
        // The current stage is unlocked by its loaded level name.
        BDfases.LiberarFase(Application.loadedLevelName);
        GameObject g = (GameObject)Instantiate(menu);
        g.transform.parent = GameObject.Find("Main Camera").transform;
        g.transform.localPosition = new Vector3(0f, 0f, 2f);
		MenuControler.pause = false;
        GameObject.Find("Menu_BT").GetComponent<MenuBtReinicar>().avancar = true;
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        GameObject g = c.gameObject;
        // A hit on an enemy part is resolved to the part's owning object before the checks below.
        if (g.gameObject.GetComponent<ParteInimigo>())
        {
            g = c.gameObject.GetComponent<ParteInimigo>().GetPai();
        }
        if (g.GetComponent<bolaFogo>())
        {
            g.GetComponent<bolaFogo>().Explosao();
            explodir();
        }
        if (g.GetComponent<BolaFogoVerde>())
        {
            g.GetComponent<BolaFogoVerde>().Explosao();
            explodir();
        }
        // This runs for every collider, including the fireballs that have just triggered explodir.
        DestroyObjetoColisor(g);
    }

    public void explodir()
    {
		MenuControler.menu();
        Instantiate(particulasDestruicao, transform.position + new Vector3(0,0,5), particulasDestruicao.transform.rotation);
        Destroy(gameObject);
        Destroy(GameObject.Find("rodaoX").GetComponent<Rotacionar>());
        GameObject.Find("rodao").rigidbody2D.fixedAngle = false;
        Destroy(this.transform.parent.GetComponent<andarFixo>());
    }
}
