/*
 * Holds the player at a carrier point during a quadcopter intro, then releases them when this body
 * reaches the drop point. Start disables the player's SpriteRobo, snaps the player to ptPerson,
 * stops the lift turbines and turns the jetpack off. Each LateUpdate pins the player and body to
 * the carrier until finaliza is set. Entering the PtDescarregar trigger restarts the turbines,
 * re-enables SpriteRobo and GestorInimigos, and flips gravity so the carrier climbs away.
 */
using UnityEngine;

public class IniciaFaseQuadricoptero : MonoBehaviour {
    GameObject person;//objeto da pessoa.
    GameObject posPerson;
    GameObject corpo;
    public ParticleSystem[] turbinasSusbir;
    public ParticleSystem[] fumaçasSubir;
    public AudioSource somTurbina;

    bool finaliza;

    // Use this for initialization
    void Start () {
        person = GameObject.Find("Person");
        posPerson = GameObject.Find("ptPerson");
        corpo = GameObject.Find("PersonRoboCorpo1");
        person.GetComponent<SpriteRobo>().enabled=false;
        person.transform.position = posPerson.transform.position;
        // Detaching PtDescarregar from its parent fixes it in the world, so this body can later
        // reach it and fire the trigger.
        GameObject.Find("PtDescarregar").transform.parent = null;
        print("descarregaem iniciada");
        GetComponent<AudioSource>().Play();
        foreach (ParticleSystem tp in turbinasSusbir) tp.Stop();
        controlePerson.JetPackAtivado = false;
	}
    void LateUpdate() {
        // After release, JetPackAtivado is set true on every frame, which undoes the false set
        // when the trigger fired.
        if (!finaliza) {
            // LateUpdate runs after the frame's Update calls, so this overrides any movement the
            // player got this frame; zeroing velocity stops physics from dragging them off.
            person.transform.position = posPerson.transform.position;
            corpo.transform.position = posPerson.transform.position;
            corpo.transform.rotation = transform.rotation;
            person.rigidbody2D.velocity = new Vector2(0, 0);
            GameObject.Find("Main Camera").GetComponent<cameraTremer>().ShakeEterno();
        }
        else controlePerson.JetPackAtivado = true;
    }
    void OnTriggerEnter2D(Collider2D c) {
        if (c.transform.name == "PtDescarregar") {
            controlePerson.JetPackAtivado = false;
            foreach (ParticleSystem tp in turbinasSusbir) tp.Play();
            foreach (ParticleSystem f in fumaçasSubir) f.emissionRate *= 2.5f;
            GameObject.Find("Main Camera").GetComponent<cameraTremer>().ShakeEternoFinalizar();
            somTurbina.volume = 1;
            person.rigidbody2D.velocity = new Vector2(0, 0);
            GameObject.Find("QuadSaida").animation.Play();
            Destroy(c.gameObject);
            person.GetComponent<SpriteRobo>().enabled = true;
            // A negative gravity scale accelerates this body upward, so the carrier flies off
            // after the drop.
            rigidbody2D.gravityScale = -0.45f;
            finaliza = true;
            GameObject.Find("Main Camera").GetComponent<GestorInimigos>().enabled=true;
            GameObject.Find("btPular").GetComponent<controlePerson>().caindo();
        }
    }
}
