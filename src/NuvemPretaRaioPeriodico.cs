/*
 * A cloud that flashes lightning on a random rhythm. It destroys robots, and missiles when
 * DetectarMissel is set, that enter its trigger, but only during a flash window or at any time
 * when SempreDetecta is set. FixedUpdate adds up time. Once time passes intervalo, a flash starts
 * and Disparar stays true for 0.55 seconds more. After that, the timer resets and a new interval
 * is drawn.
 */
using UnityEngine;

public class NuvemPretaRaioPeriodico : MonoBehaviour {

    public Animation[] luzNuvem;
    public ParticleSystem raios;
    public bool emitir, Disparar, SempreDetecta;
    public bool DetectarMissel = true;
    public float timeDelayDestroRobo;
    public AudioSource trovao;
    public string animationClip = "NUvemPretaRaio";
    private float time, intervalo = 2f;
	// Use this for initialization
	void Start () {
	
	}
	
	void FixedUpdate () {
        if (emitir)
        {
            emitir = false;
            startar();
        }
        if (time >= intervalo){
            if (!Disparar)
            {
                startar();
                Disparar = true;
            }
            // r.Next(80, 300) yields 80 to 299, so the next interval lies between 0.80 and 2.99
            // seconds.
            if (time >= intervalo + 0.55f)
            {
                    Disparar = false;
                    time = 0f;
                    System.Random r = new System.Random();
                    intervalo = r.Next(80, 300) * 0.01f;
            }
        }
        time += Time.deltaTime;
	}

    private void startar()
    {
        System.Random r = new System.Random();
        foreach (Animation luz in luzNuvem)
        {
            luz.Play(animationClip);
            luz[animationClip].time = 0;
            // The speed ranges from 0.95 to 1.85, so the lights fall out of step with each other.
            luz[animationClip].speed = 0.95f + r.Next(0, 10) * 0.1f;
        }
        raios.Play();
        trovao.Play();
    }


    void OnTriggerEnter2D(Collider2D c)
    {
        if(Disparar || SempreDetecta) {
        if (c.tag == "robo")
        {
			
			if(c.gameObject.name == "Person"){
            	// timeDelayDestroRobo is passed on to PersonDestruir, where a value of 0 matches
            	// what NuvemPreta passes.
            	c.gameObject.GetComponent<SpriteRobo>().PersonDestruir(timeDelayDestroRobo);
			}else{
				c.gameObject.transform.parent.gameObject.GetComponent<SpriteRobo>().PersonDestruir(timeDelayDestroRobo);
			}
        }
        else if (DetectarMissel && c.tag == "Missel")
        {
            c.gameObject.GetComponent<Missel>().explosao();
        }
        }
	}
}
