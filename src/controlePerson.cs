/*
 * Drives the jetpack from the fixed physics step. While controls are on, each step calls voar when
 * base.Propulsao() reports thrust and caindo otherwise, then eases the FumacaPropulsor trail
 * length. voar pushes the Person body up and opens the smoke and Protecao1/Protecao2 effects once
 * per burst; caindo closes them once per fall. estaCaindo and habilitaAnim keep the two
 * alternating instead of replaying every step. The static flags are shared across the scene and
 * reset in Start.
 */
using UnityEngine;

/// <summary>
/// Jetpack control: while the thrust input (ControlTiro.Propulsao) is held the robot is pushed up, otherwise it falls.
/// </summary>
public class controlePerson : ControlTiro {
        
    public static bool JetPackAtivado = true;
    public static bool TiroAtivado = true;
    public static bool ControlesAtivados = true;
    
    public bool atirar;
    public static float Propulsao;

    TrailRenderer rastro;
    bool rastrear = false;
    float tamanhoRastro;
    public static bool desligarControles=false; 
    /// <summary>
    /// voar consumes Impulso and zeroes it; only caindo refills it.
    /// </summary>
    long Impulso = 3000;
    bool TbAtivada;
    float altura;

    public float potenciaAdicional=0;
    private bool estaCaindo;
    public GameObject person;
    void Start()
    {
        ControlesAtivados = true;
        desligarControles = false;
        JetPackAtivado = true;
        // caindo runs before person is looked up, so unless person was set in the Inspector its
        // person-specific steps are skipped here; voar then runs with person found.
        caindo();
        rastro = GameObject.Find("FumacaPropulsor").GetComponent<TrailRenderer>();
        person = GameObject.Find("Person");
        voar();
    }
    string x;
    float time;

    private bool habilitaAnim = true;
    private GUIStyle st = new GUIStyle();
    
    void FixedUpdate()
    {
        if (ControlesAtivados && !desligarControles)
        {
            TbAtivada = false;
            if (base.Propulsao())
            {                
                voar();
            }
            else
            {
                caindo();
            }
        }
        
        if (rastrear)
        {
            // While thrusting, the trail is reset to 0.32 and grown one step, to about 0.36 with a
            // 0.02 second step. After thrust it shrinks 0.55 per second, fading in roughly 0.65
            // seconds and stopping once at or below zero.
            tamanhoRastro = 0.32f;
            if (tamanhoRastro <= 0.32f)
                tamanhoRastro += Time.deltaTime * 2f;
        }
        else
        {
            if (tamanhoRastro > 0)
                tamanhoRastro -= Time.deltaTime * 0.55f;

        }
        if (rastro)
            rastro.time = tamanhoRastro;
    }
    bool ativaQueda = true;
    public void caindo()
    {
        if (person)
        {
            // The thruster sound is switched off on every non-thrust step, even after the fall
            // effects below have already been applied.
            person.GetComponent<SpriteRobo>().SomPropulsorDisable();
        }
        if (!estaCaindo)
        {
            if (person)
            {
                estaCaindo = true;
            }
            Impulso = 15500;
            if (ControlesAtivados)
            {
                GameObject.Find("FumacaBranca").GetComponent<ParticleSystem>().enableEmission = false;
                GameObject.Find("FumacaFogo").GetComponent<ParticleSystem>().enableEmission = false;
                rastrear = false;
                habilitaAnim = true;
                if (person)
                {
                    person.animation["AminRoboSubindo"].speed = -2;
                    person.animation["AminRoboSubindo"].time = person.animation["AminRoboSubindo"].length;
                    person.animation.Play("AminRoboSubindo");
                    Propulsao = 0;
                }

                GameObject.Find("Protecao1").animation["AbrirProtecao1"].speed = -1;
                // A reverse play starting at time 0 would end at once, so the clip is moved to its
                // end first; mid-play, it reverses from the current point.
                if (GameObject.Find("Protecao1").animation["AbrirProtecao1"].time == 0)
                {
                    GameObject.Find("Protecao1").animation["AbrirProtecao1"].time = GameObject.Find("Protecao1").animation["AbrirProtecao1"].length;
                }
                GameObject.Find("Protecao1").animation.Play("AbrirProtecao1");

                GameObject.Find("Protecao2").animation["AbrirProtecao2"].speed = -1;
                if (GameObject.Find("Protecao2").animation["AbrirProtecao2"].time == 0)
                {
                    GameObject.Find("Protecao2").animation["AbrirProtecao2"].time = GameObject.Find("Protecao2").animation["AbrirProtecao2"].length;
                }

                GameObject.Find("Protecao2").animation.Play("AbrirProtecao2");
            }
        }
    }
    void voar()
    {
        TbAtivada = true;
        // Clearing estaCaindo lets the next caindo run its full closing sequence again.
        estaCaindo = false;

        if (JetPackAtivado && ControlesAtivados && !desligarControles)
        {
            if (habilitaAnim)
            {
                habilitaAnim = false;
                GameObject.Find("FumacaBranca").GetComponent<ParticleSystem>().enableEmission = true;
                GameObject.Find("FumacaFogo").GetComponent<ParticleSystem>().enableEmission = true;
                if (person)
                {
                    person.animation["AminRoboSubindo"].speed = 1;
                    person.animation.Play("AminRoboSubindo");
                }

                GameObject.Find("Protecao1").animation["AbrirProtecao1"].speed = 1.8f;
                GameObject.Find("Protecao1").animation.Play("AbrirProtecao1");

                GameObject.Find("Protecao2").animation["AbrirProtecao2"].speed = 1.8f;
                GameObject.Find("Protecao2").animation.Play("AbrirProtecao2");

            }
            // Thrust is applied only below y 20.5, which caps how high the jetpack lifts.
            if (person)
                if (person.transform.position.y < 20.5)
                {
                    person.GetComponent<SpriteRobo>().SomPropulsorEnable();
                    // After a fall sets Impulso to 15500, a first thrust step at vertical speed
                    // -10 gives 131750 and a force of (131750 + 35000) × 0.02 = 3335 with a 0.02
                    // second step. Because Impulso is zeroed below, later steps push with 35000 ×
                    // 0.02 = 700.
                    Impulso = person.rigidbody2D.velocity.y <= 0 ? -1 * (long)(person.rigidbody2D.velocity.y * Impulso * 0.85f) : (person.rigidbody2D.velocity.y < 0.5f ? Impulso * 3 : Impulso * 1);
                    person.transform.rigidbody2D.AddForce(new Vector2(0, (Impulso + 20000 + 15000 ) * Time.fixedDeltaTime));
                    Impulso = 0;
                    rastrear = true;
                    GameObject.Find("FumacaPropulsor").GetComponent<TrailRenderer>().time = 0.32f;
                    GameObject.Find("FumacaBranca").GetComponent<ParticleSystem>().enableEmission = true;
                    if (habilitaAnim)
                    {
                        habilitaAnim = false;
                        person.animation["AminRoboSubindo"].speed = 1;
                        person.animation.Play("AminRoboSubindo");
                    }
                }
        }
    }

    void OnGUI()
    {
        time += Time.deltaTime;
    }
}
