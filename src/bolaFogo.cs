/*
 * Projectile that moves along its local x axis and explodes on its first collision or trigger
 * contact. It ignores objects listed in exececoes and tags listed in tagsExecao, plus neutroMissel
 * and AnulaMissel. A collision with the object named Person, or with anything tagged robo, also
 * calls PersonDestruir on the hit robot's SpriteRobo. Explosao freezes the body, fires the effects
 * and then removes this component and its collider, so movement and later hits stop.
 */
using UnityEngine;

public class bolaFogo : MonoBehaviour {
    
    public GameObject[] exececoes;    
    public string[] tagsExecao;
    public int tremorIntensit=1;

    /// <summary>
    /// Units per second along local x; the negative default moves the projectile toward local -x.
    /// </summary>
    public float velocidade=-8;
	void Start () {
        collider2D.enabled = true;
        gameObject.name = "InimigoTiro";
        rigidbody2D.mass = 80;
	}
	
	void Update () {
        transform.Translate(velocidade * Time.deltaTime, 0, 0);
	}
    void OnCollisionEnter2D(Collision2D c)
    {
        if (tagsExecao != null)
        {
            foreach (string tagExcecao in tagsExecao)
            {
                if (tagExcecao == c.gameObject.tag)
                    return;
            }
        }
        if (exececoes != null)
        {
            foreach (GameObject excecao in exececoes)
            {
                if (excecao == c.gameObject)
                    return;
            }
        }
        if (c.gameObject.tag=="neutroMissel"|| c.gameObject.tag == "AnulaMissel")
        {
            return;
        }
        Explosao();
        if (c.gameObject.name == "Person")
        {
            c.gameObject.GetComponent<SpriteRobo>().PersonDestruir(0f);            
        }
        else
        {

           if (c.gameObject.tag == "robo")
            {
                // Objects tagged robo are child parts; their SpriteRobo sits on the parent.
                c.transform.parent.gameObject.GetComponent<SpriteRobo>().PersonDestruir(0f);
            }          
                           
        }
        return;    
    }    
    /// <summary>
    /// Maps tremorIntensit 1, 2 and 3 to a small, medium and large camera shake; 0 or any other
    /// value shakes nothing.
    /// </summary>
    public void tremor()
    {
        switch (tremorIntensit)
        {
            case 0:
                break;
            case 1:
                GameObject.Find("Main Camera").GetComponent<cameraTremer>().Shake();
                break;
            case 2:
                GameObject.Find("Main Camera").GetComponent<cameraTremer>().ShakeMedio();
                break;
            case 3:
                GameObject.Find("Main Camera").GetComponent<cameraTremer>().ShakeGrande();
                break;
        }
    }
    /// <summary>
    /// Virtual, so a derived projectile can replace the explosion.
    /// </summary>
    public virtual void Explosao()
    {
        rigidbody2D.velocity = new Vector2(0,0);
        rigidbody2D.isKinematic = true;
        if (transform.FindChild("Ball"))
        {
            transform.FindChild("Ball").GetComponent<ProjectileCollisionBehaviour>().CollisionEnter();
        }        
        transform.FindChild("Explosion").particleSystem.enableEmission = true;        
        Destroy(this);        
        Destroy(collider2D);
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        // A disabled projectile ignores trigger contacts.
        if (this.enabled)
        {


            if (tagsExecao != null)
            {
                foreach (string tagExcecao in tagsExecao)
                {
                    if (tagExcecao == c.gameObject.tag)
                        return;
                }
            }
            if (exececoes != null)
            {
                foreach (GameObject excecao in exececoes)
                {
                    if (excecao == c.gameObject)
                        return;
                }
            }
            if (c.gameObject.tag == "neutroMissel" || c.gameObject.tag == "AnulaMissel")
            {
                return;
            }
            Explosao();
        }
        return;
    }
}
