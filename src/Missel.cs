using UnityEngine;

public class Missel : DestroyInimigos {
    Vector3 pos;
    public bool disparado;
    GameObject expl;
    float timeVida;
    public GameObject somExplosao, Explosao;
    float timeRec;
    public bool recarregando=true,ativo=true;

    // Use this for initialization
    void Start() {
        name = "Tiro";
        // The missile waits disabled, with no smoke or collider, until disparar is called.
        transform.FindChild("FumacaMIssel").gameObject.GetComponent<ParticleSystem>().enableEmission = false;
        expl = (GameObject)Resources.Load("explosaoMissel");
        transform.FindChild("FumacaPropulsor0").gameObject.SetActive(false);
        GetComponent<BoxCollider2D>().enabled = false;
        enabled = false;
    }
    
    public void disparar() {
        // Fires only while "Person" exists in the scene.
        if (GameObject.Find("Person")) {
            GetComponent<AudioSource>().PlayDelayed(0.35f);
            enabled = true;
            // Unparents the missile so it flies independently of the launcher.
            gameObject.transform.parent = null;
            transform.FindChild("FumacaMIssel").gameObject.GetComponent<ParticleSystem>().enableEmission = true;
            name = "atirado";
            rigidbody2D.mass = 0.1f;
            GetComponent<BoxCollider2D>().enabled = true;
            transform.FindChild("FumacaPropulsor0").gameObject.SetActive(true);
            transform.FindChild("foguete").renderer.enabled = true;
            GameObject.Find("Arma1Suporte_0").animation["MisselCanhaoAbrir"].speed = 1.5f;
            GameObject.Find("Arma1Suporte_0").animation.Play();
            gameObject.transform.FindChild("Propulsao").GetComponent<ParticleSystem>().Play();
        }
    }
    // Update is called once per frame
    void Update() {
        transform.Translate(23 * Time.deltaTime, 0, 0);
        
    }
    void OnTriggerExit2D(Collider2D c) {
        // Once the missile leaves the cancel zone, it becomes a solid body; entering the zone has
        // already disabled this script.
        if (c.gameObject.tag == "AnulaMissel") { // se a particula colidir com a zona de anular misseis ela deixa de ser um missel
            gameObject.collider2D.isTrigger = false;
        }
    }
    void OnTriggerEnter2D(Collider2D c) {
        if (enabled) {
            GameObject g = c.gameObject;
            if (g.tag == "AnulaMissel") {
                gameObject.GetComponent<Missel>().enabled = false;
                gameObject.collider2D.enabled = true;
                gameObject.rigidbody2D.gravityScale = 2.5f;
                gameObject.rigidbody2D.mass = 30;
                gameObject.rigidbody2D.velocity = new Vector2(180 * Time.deltaTime, 0);
                // simulaque o missel foi lancado de volta
            }
            else if (g.tag != "robo" && g.tag != "neutroMissel") {
                if (g.tag == "Explodir") {
                    explosao();
                    if (g.gameObject.GetComponent<ParteInimigo>()) { g = c.gameObject.GetComponent<ParteInimigo>().GetPai(); }
                    DestroyObjetoColisor(g);
                }
                else if (g.gameObject.name != "Person") {
                    explosao();
                }
            }
        }
    }
    public void OnCollisionEnter2D(Collision2D c) {
        // Only hits above 25 units of relative speed destroy what was struck and make the missile
        // explode.
        if (c.relativeVelocity.magnitude > 25) {
            DestroyObjetoColisor(c.gameObject);
            explosao(); // ele explode
        }
    }

    public void explosao() {
        try {
            Vector3 pontoExplosao = transform.position;
            // The blast radius is 5 units, and the robot and other fired missiles are excluded
            // from the push.
            Collider2D[] hits = Physics2D.OverlapCircleAll(new Vector2(pontoExplosao.x, pontoExplosao.y), 5.0f);//nao dar dano em face a face, precisa ser destruida primeiro
            Instantiate(Explosao, transform.position, new Quaternion());
            foreach (Collider2D hit in hits) {
                if (hit.rigidbody2D && hit.name != "Person" & hit.name != "atirado") {
                    hit.rigidbody2D.AddForce(new Vector2(1000, 1000));
                }
            }
            if (somExplosao) {
                Instantiate(somExplosao, transform.position, transform.rotation);
            }
            // Smoke and trails are detached before the parent is destroyed so they can fade out on
            // their own; they are kept here because FindChild no longer reaches them once detached.
            Transform fumaca = transform.FindChild("FumacaMIssel"), rastro = transform.FindChild("FumacaPropulsor0");
            transform.FindChild("FumacaPropulsor0").GetComponent<TrailRenderer>().transform.parent = null;
            transform.FindChild("FumacaMIssel").gameObject.GetComponent<ParticleSystem>().enableEmission = false;
            transform.FindChild("FumacaMIssel").gameObject.GetComponent<ParticleSystem>().transform.parent = null;
            fumaca.gameObject.AddComponent<SystemDestroy>();
            fumaca.gameObject.GetComponent<SystemDestroy>().time += 5;
            rastro.gameObject.AddComponent<SystemDestroy>();
            Destroy(gameObject.transform.parent.gameObject);
            transform.GetChild(0).transform.GetChild(0).GetComponent<ParticleEmitter>().emit = false;
            transform.GetChild(0).transform.GetChild(1).GetComponent<ParticleEmitter>().emit = false;
            transform.GetChild(0).transform.parent = null;
        }
        catch {
            Destroy(gameObject);
        }
    }

    }
