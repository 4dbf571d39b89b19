/*
 * Enemy projectile that slides along local x each frame and hides its effects at Start. A trigger
 * with an AnulaMissel zone turns it into a heavy falling body. Any other trigger except robo or
 * neutroMissel makes it explode, and Explodir targets are destroyed through DestroyObjetoColisor.
 */
using UnityEngine;

public class MetralhadoraParticulas : DestroyInimigos {
	public float velocidade=-8f;
	// Use this for initialization
	void Start () {
        collider2D.enabled = true;
		name="InimigoTiro";
        rigidbody2D.mass = 80;
		transform.FindChild("FumacaPretaTiroMetralha").gameObject.SetActive (false);
		transform.FindChild("ClaraoTiroMetralha").gameObject.SetActive(false);
		transform.FindChild("Explosao").gameObject.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		// Translate moves in local space, so the default -8 moves toward local -x. At 60 fps that
		// is about 0.13 units per frame.
		transform.Translate(velocidade*Time.deltaTime,0,0);
	}

	public void Explosao(){
		rigidbody2D.velocity=new Vector2(0,0);
        rigidbody2D.isKinematic=true;
		transform.FindChild("FumacaPretaTiroMetralha").gameObject.SetActive (true);
		transform.FindChild("ClaraoTiroMetralha").gameObject.SetActive(true);
		transform.FindChild("Explosao").gameObject.SetActive (true);
		// Destroy takes effect at the end of the frame, so the lines after it still run.
		Destroy(this);
		Destroy(collider2D);
        transform.FindChild("CabecaTrail").particleSystem.enableEmission=false;
        transform.FindChild("trail").particleSystem.enableEmission = false;
        gameObject.AddComponent<SystemDestroy>();
        gameObject.GetComponent<SystemDestroy>().time = 2;
		}
	void OnTriggerEnter2D(Collider2D c){
		GameObject g = c.gameObject;
		if(g.tag=="AnulaMissel"){ // se a particula colidir com a zona de anular misseis ela deixa de ser um missel
            // This needs a Missel component on the same object. The launch speed depends on the
            // frame: with a deltaTime of 0.02 it is 3.6 units per second.
            gameObject.GetComponent<Missel>().enabled = false;//isso fara com que a particula deixe de ser um missel e volte a ser um inimigo
            gameObject.collider2D.enabled = true;
            gameObject.rigidbody2D.gravityScale = 2.5f;
            gameObject.rigidbody2D.mass = 30;
            // simulaque o missel foi lancado de volta
            gameObject.rigidbody2D.velocity = new Vector2(180*Time.deltaTime,0);
		}
        else if(g.tag != "robo" && g.tag != "neutroMissel"){
            Explosao();
            if (g.tag == "Explodir") {
                // A hit on an enemy part is redirected to the object GetPai returns, so the whole
                // enemy is destroyed.
                if (g.gameObject.GetComponent<ParteInimigo>()) { g = c.gameObject.GetComponent<ParteInimigo>().GetPai(); }
                DestroyObjetoColisor(g);
            }else if (g.gameObject.name != "Person") {
                Explosao(); // ele explode
            }
        }
    }
    void explosao() {
        try {
            Vector3 pontoExplosao = transform.position;
            // Pushes every rigidbody within radius 5, except Person and atirado, with a fixed
            // force of (1000, 1000). It then detaches the smoke and trail to fade out and destroys
            // the parent. The empty catch absorbs any failure, such as a missing child, and skips
            // the remaining steps.
            Collider2D[] hits = Physics2D.OverlapCircleAll(new Vector2(pontoExplosao.x, pontoExplosao.y), 5.0f);//nao dar dano em face a face, precisa ser destruida primeiro
            foreach (Collider2D hit in hits) {
                if (hit.rigidbody2D&& hit.name!="Person"&hit.name != "atirado") {
                    hit.rigidbody2D.AddForce(new Vector2(1000, 1000));
                }
            }
            Transform fumaca = transform.FindChild("FumacaMIssel"), rastro = transform.FindChild("FumacaPropulsor0");
            transform.FindChild("FumacaPropulsor0").GetComponent<TrailRenderer>().transform.parent = null;
            transform.FindChild("FumacaMIssel").gameObject.GetComponent<ParticleSystem>().enableEmission = false;
            transform.FindChild("FumacaMIssel").gameObject.GetComponent<ParticleSystem>().transform.parent = null;
            fumaca.gameObject.AddComponent<SystemDestroy>();
            rastro.gameObject.AddComponent<SystemDestroy>();
            Destroy(gameObject.transform.parent.gameObject);
            transform.GetChild(0).transform.GetChild(0).GetComponent<ParticleEmitter>().emit = false;
            transform.GetChild(0).transform.GetChild(1).GetComponent<ParticleEmitter>().emit = false;
            transform.GetChild(0).transform.parent = null;
        }
        catch {}
    }

}
