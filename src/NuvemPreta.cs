/*
 * A storm cloud that lives for vida seconds. Touching it, by trigger or by solid collision,
 * flashes its lights, lightning particles and thunder, and destroys any robot or missile involved.
 * When vida runs out, desativarNuvem turns off the collider, removes this component and stops the
 * NuvParar particles. Setting emitir from outside asks for one flash on the next physics step.
 */
using UnityEngine;

public class NuvemPreta : MonoBehaviour {

    public ParticleSystem [] NuvParar;
	
    public Animation[] luzNuvem;
    public bool emitir;
    public AudioSource trovao;
    public ParticleSystem raios;

    public float vida = 500;
	// Update is called once per frame
	void LateUpdate () {
        if (vida <= 0)
        {
            desativarNuvem();
        }
        else
        {
            vida -= Time.deltaTime;
        }
	}

    public void desativarNuvem()
    {
        collider2D.enabled = false;
        // Destroy(this) removes only this component, and only at the end of the frame, so the
        // particle loop below still runs.
        Destroy(this);
        foreach(ParticleSystem p in NuvParar)
            p.Stop();
    }
    void FixedUpdate()
    {
        if (emitir)
        {
            emitir = false;
            startar();
        }
    }

    private void startar()
    {
        System.Random r = new System.Random();
        foreach (Animation luz in luzNuvem)
        {
            luz["NUvemPretaRaio"].time = 0;
            // r.Next(0, 10) returns 0 to 9, which gives a speed between 0.95 and 1.85 for each
            // light.
            luz["NUvemPretaRaio"].speed = 0.95f + r.Next(0, 10) * 0.1f;
            luz.Play();
        }
        raios.Play();
        trovao.Play();
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        if (c.tag == "robo")
        {
            startar();
			// The robot's collider is either on the object named Person or on one of its children,
			// whose parent holds SpriteRobo.
			if(c.gameObject.name == "Person"){
            	c.gameObject.GetComponent<SpriteRobo>().PersonDestruir(0);
			}else{
				c.gameObject.transform.parent.gameObject.GetComponent<SpriteRobo>().PersonDestruir(0);
			}
        }
        else if (c.tag == "Missel")
        {
            startar();
            c.gameObject.GetComponent<Missel>().explosao();
        }
	}

    void OnCollisionEnter2D(Collision2D c)
    {
        if (c.gameObject.tag == "robo")
        {
            startar();
			if(c.gameObject.name == "Person"){
            	c.gameObject.GetComponent<SpriteRobo>().PersonDestruir(0);
			}else{
				c.gameObject.transform.parent.gameObject.GetComponent<SpriteRobo>().PersonDestruir(0);
			}
        }
        else if (c.gameObject.tag == "Missel")
        {
            startar();
            c.gameObject.GetComponent<Missel>().explosao();
        }
    }
}
