/*
 * Saw vehicle the robot can ride. Touching a robot part hides that robot, starts the saw sound and
 * the eight Rotacionar parts; from then on Update carries PersonRoboCorpo1 on pt and flies forward
 * under Space control. A fireball trigger ends the ride through destroy, as does a collision with
 * anything the inherited DestroyObjetoColisor does not handle that is not tagged neutroMissel or
 * AnulaMissel. destroy puts the robot back above pt and removes the saw.
 */
using UnityEngine;

public class armaSerra : DestroyInimigos {
    public GameObject pt;
    private float altura;
    public AudioSource audioSerra;
    private bool ativo=false;
    public Rotacionar R1;
    public Rotacionar R12;
    public Rotacionar R2;
    public Rotacionar R21;
    public Rotacionar R3;
    public Rotacionar R31;
    public Rotacionar R4;
    public Rotacionar R41;
    /// <summary>
    /// Setting ativar to true also starts audioSerra; setting it false only clears the flag.
    /// </summary>
    private bool ativar
    {
        get { return ativo; }
        set
        {
            ativo = value;
            if (value == true)
            {
                audioSerra.Play();
            }
        }
    }

	void Start () {
	    ativar=false;
        R1.enabled=false;
        R12.enabled = false;
        R2.enabled = false;
        R21.enabled = false;
        R3.enabled = false;
        R31.enabled = false;
        R4.enabled = false;
        R41.enabled = false;
	}
    void OnTriggerEnter2D(Collider2D c)
    {
        GameObject objetoColisor=c.gameObject;
        if (objetoColisor.gameObject.GetComponent<ParteInimigo>())
        {
            // A hit on a part counts as a hit on the part's parent, so the checks below see the
            // whole enemy.
            objetoColisor = c.gameObject.GetComponent<ParteInimigo>().GetPai();
        }
                     
        if (objetoColisor.gameObject.GetComponent<bolaFogo>())
        {
            destroy();
        }
        if (objetoColisor.gameObject.GetComponent<BolaFogoVerde>())
        {
            destroy();
        }        
    }
    GameObject robo;
    public GameObject particulasDestruicao;

    void OnCollisionEnter2D(Collision2D c)
    {
        if (c.gameObject.GetComponent<SpriteRobo>() ||c.gameObject.GetComponent<RoboEsteira>()|| c.gameObject.GetComponent<DetectorColisaoRobo>() || c.gameObject.GetComponent<SpriteRobo>())
        {
            ativar = true;
            robo = c.gameObject;
            // The robot is hidden rather than destroyed so that destroy can reactivate the same
            // object.
            c.gameObject.SetActive(false);            
            R1.enabled = true;
            R12.enabled = true;
            R2.enabled = true;
            R21.enabled = true;
            R3.enabled = true;
            R31.enabled = true;
            R4.enabled = true;
            R41.enabled = true;
        }
        else{
            GameObject objetoColisor = c.gameObject;
            if (objetoColisor.gameObject.GetComponent<ParteInimigo>())
            {
                objetoColisor = c.gameObject.GetComponent<ParteInimigo>().GetPai();
            }

            if (!DestroyObjetoColisor(objetoColisor))
            {
                if (objetoColisor.gameObject.tag != "neutroMissel" && objetoColisor.gameObject.tag != "AnulaMissel")
                {
                    destroy();
                }
            }
        }
    }
    void destroy()
    {
        // The camera's GestorInimigos is pointed back at PersonRoboCorpo1, which is moved 5.5
        // units above pt at z 22, where the restored robot is also placed.
        GameObject.Find("Main Camera").GetComponent<GestorInimigos>().alvo = GameObject.Find("PersonRoboCorpo1");
        GameObject.Find("PersonRoboCorpo1").transform.position = new Vector3(pt.transform.position.x, pt.transform.position.y+5.5f, 22);
        R1.enabled = false;
        R12.enabled = false;
        R2.enabled = false;
        R21.enabled = false;
        R3.enabled = false;
        R31.enabled = false;
        R4.enabled = false;
        R41.enabled = false;
        Destroy(transform.FindChild("Corpo").GetComponent<Animator>());
        // robo is set only when a ride starts; a saw hit before any ride has no robot to restore.
        if (robo) {
            robo.SetActive(true);
            robo.transform.position = new Vector3(pt.transform.position.x, pt.transform.position.y + 5.5f, 22);
            // An impulse of 35 times the mass changes the robot's vertical velocity by 35 units
            // per second whatever its mass.
            robo.rigidbody2D.AddForce(new Vector2(0 , 35*robo.rigidbody2D.mass),ForceMode2D.Impulse);
        }
        Instantiate(particulasDestruicao, pt.transform.position+new Vector3(0,0,-5), particulasDestruicao.transform.rotation);
        Destroy(this.gameObject);       
    }

    void Update()
    {
        if (ativar)
        {
            GameObject.Find("PersonRoboCorpo1").transform.position = pt.transform.position;
            GameObject.Find("PersonRoboCorpo1").transform.rotation = pt.transform.rotation;
            // Space raises altura by 1 per second up to about 10 while the saw is below y 15;
            // otherwise altura falls by 1 per second to about -10.
            if (Input.GetKey(KeyCode.Space) && transform.position.y < 15)
            {
                if (altura < 10)
                {
                    altura += 1 * Time.deltaTime;
                }
            }
            else
            {
                if (altura >-10)
                {
                    altura -= 1 * Time.deltaTime;
                }
            }
            // Forward speed is fixed at 15 per second; vertical speed is altura times 25, so
            // altura 2 climbs 50 units per second.
            transform.Translate(15 * Time.deltaTime, (altura*0.25f) * Time.deltaTime * 100, 0);
        }
    }
}
