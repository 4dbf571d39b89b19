/*
 * Drives a segmented creature whose body slides and turns each late frame under a decaying
 * impulse, and which splits or sheds segments when one is hit. removerGomo handles a hit. With
 * both heads present, an inner segment splits the body by spawning a copy from novo, which
 * removeRemovidos syncs to this body's animation times. An end segment (index 0 or 7) scores 50
 * points and is removed. With one head left, SoltarGomos turns the segments beyond the hit into
 * loose physics pieces. direitaAnimar and Reverter set the impulse mover that LateUpdate applies
 * and decays.
 */
using UnityEngine;

public class MontroDengue : MonoBehaviour {
		
    private int meio;
    public GameObject cabecaCima, cabecaBaixo, meleca;
    public Animation[] animationsMov;
    /// <summary>
    /// mover is the sideways impulse, and tRestartAnim is not read in the code shown.
    /// </summary>
    private float mover, tRestartAnim = 3;
    private int direcao = 15;
    public bool direita;
    private float velocidade;
    public GameObject novo;
	void Start () {
	}
	
	// Update is called once per frame
	void LateUpdate () {
    	// mover shrinks by the factor 0.955 on every frame. A kick of 35 falls to about 35 ×
    	// 0.955^10 ≈ 22 after ten frames. The turn adds mover×10 to the constant direcao, both in
    	// degrees per second.
    	transform.Translate(mover * Time.deltaTime, 0, 0f);
        transform.Rotate(0f, 0f, (mover) * Time.deltaTime * 10 + direcao * Time.deltaTime);
        mover *= 0.955f;
	}

    public void Reverter()
    {
        mover = 35;
    }

    public void direitaAnimar()
    {
        // i counts every slot, null ones included, so it stays aligned with a when a segment has
        // been destroyed.
        int i = 0;
        foreach(Animation a in animationsMov){
            if (a){
            // velocidade is cleared just below, so the 1.5× speed set by removerGomo applies only
            // to the next call.
            animationsMov[i]["DengueGomos"].speed = 1 + velocidade;
                a.Play("DengueGomos");
            }
            i++;
        }
        velocidade = 0;
        direita = false;
        // The kick is backwards, and the constant turn flips sign on each call.
        mover = - 35;
        direcao = direcao * -1;
    }

    public void removerGomo(int i)
    {
        if (cabecaCima && cabecaBaixo)
        {
            if (i != 0 && i != 7)
            {
                GameObject fantasma = (GameObject)Instantiate(novo, transform.position + new Vector3(0f, 0f, 0f), transform.rotation);
                // The copy receives the hit index together with the current times of the segment
                // clip and the body clip, so its motion continues from the same point.
                fantasma.GetComponent<MontroDengue>().removeRemovidos(i, animationsMov[i].animation["DengueGomos"].time, animation["DengueMovControler"].time);
                Destroy(animationsMov[i].gameObject.transform.parent.gameObject);
                removeGomosAtuais(i);
                direitaAnimar();
                // This is set after direitaAnimar has reset velocidade to 0, so it only affects
                // the following direitaAnimar call.
                velocidade = 0.5f;
                Instantiate(meleca, animationsMov[i].gameObject.transform.position, animationsMov[i].gameObject.transform.rotation);
            }
            else
            {
                GameObject.Find("Main Camera").GetComponent<mostrarPontos>().mostrarPt(50, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1));
                if (i == 0)
                {
                    Instantiate(meleca, animationsMov[i].gameObject.transform.position, animationsMov[i].gameObject.transform.rotation);
                    Destroy(animationsMov[i].gameObject.transform.parent.gameObject);
                }
                else
                {
                    Instantiate(meleca, animationsMov[i].gameObject.transform.position, animationsMov[i].gameObject.transform.rotation);
                    // Segment 6's holder is moved to the root first, so it is not removed by the
                    // Destroy of segment 7's holder when it is nested beneath it.
                    animationsMov[i - 1].gameObject.transform.parent.gameObject.transform.parent = transform;
                    Destroy(animationsMov[i].gameObject.transform.parent.gameObject);
                }
            }
        }
        else if (cabecaCima || cabecaBaixo)
        {
            Instantiate(meleca, animationsMov[i].gameObject.transform.position, animationsMov[i].gameObject.transform.rotation);
            SoltarGomos(i);
        }
    }
    private void ajusteCentro()
    {
        // The parent and child are swapped for a moment so the root can be moved without moving
        // its content. The first child is detached and keeps its world pose, the root is placed at
        // local (0, -7.40, 0) relative to that child, and then the child is put back under the
        // root. The net effect is that the root's pivot moves while the body stays where it was on
        // screen.
        GameObject novoRoot = gameObject.transform.GetChild(0).gameObject;
        novoRoot.transform.parent = null;
        transform.parent = novoRoot.transform;
        transform.localPosition = new Vector3(0f, -7.40f, 0f);
        transform.parent = null;
        novoRoot.transform.parent = transform;
        

    }
    public void removeGomosAtuais(int g)
    {
        // The holder is attached to the root before it is destroyed, and ajusteCentro then
        // re-centres the root on its new first child.
        animationsMov[g].gameObject.transform.parent.gameObject.transform.parent = transform;
        Destroy(animationsMov[g].gameObject.transform.parent.gameObject);
        ajusteCentro();
    }

    public void SoltarGomos(int g)
    {
        if (cabecaCima || cabecaBaixo)
        {
            if (cabecaCima)
            {
                // The top head survives, so segments after g detach; piece g joins the root first so
                // pieces 0..g stay with it.
                animationsMov[g].gameObject.transform.parent.gameObject.transform.parent = transform;
                for (int i = g + 1; i < animationsMov.Length; i++)
                {
                    if (animationsMov[i] != null)
                    {
                        // Destroy here removes only the Animation component, at the end of the
                        // frame, so the lines below can still reach its gameObject.
                        Destroy(animationsMov[i]);
                        animationsMov[i].gameObject.AddComponent<Rigidbody2D>();
                        animationsMov[i].gameObject.rigidbody2D.mass = 35;
                        animationsMov[i].gameObject.transform.parent.gameObject.transform.parent = null;
                        animationsMov[i].gameObject.AddComponent<materialQuebrar>();
                        animationsMov[i].gameObject.GetComponent<materialQuebrar>().estilhaco = Resources.Load<GameObject>("PrefabsNew/MelecaMonstroDengue");
                        Destroy(animationsMov[i].gameObject.GetComponent<MonstroDengueGomo>());
                    }
                }
            }
            else if (cabecaBaixo)
            {
                // When only the bottom head survives, the segments before g detach instead.
                for (int i = g - 1; i >= 0; i--)
                {
                    if (animationsMov[i] != null)
                    {
                        Destroy(animationsMov[i]);
                        animationsMov[i].gameObject.AddComponent<Rigidbody2D>();
                        animationsMov[i].gameObject.rigidbody2D.mass = 35;
                        animationsMov[i].gameObject.transform.parent.gameObject.transform.parent = null;
                        animationsMov[i].gameObject.AddComponent<materialQuebrar>();
                        animationsMov[i].gameObject.GetComponent<materialQuebrar>().estilhaco = Resources.Load<GameObject>("PrefabsNew/MelecaMonstroDengue");
                    }
                }
            }
        }
        else
        {
        }
    }

    public void removeRemovidos(int i, float t, float t2)
    {
        // This runs on the freshly spawned copy. Segment i-1 is reattached to the root, the body
        // clip jumps to t2, segment 7 is removed, and segments i down to 0 resume their clip at t
        // with speed 1.5. A t of 0 leaves those segment clips untouched.
        animationsMov[i - 1].gameObject.transform.parent.gameObject.transform.parent = transform;
        animation["DengueMovControler"].time = t2;
        animation.Play("DengueMovControler");
        Destroy(animationsMov[7].gameObject.transform.parent.gameObject);
        if (t != 0)
        {
            for (int j = i; j >= 0; j--)
            {
                animationsMov[j].animation["DengueGomos"].time = t;
                animationsMov[j].animation["DengueGomos"].speed = 1.5f;
                animationsMov[j].animation.Play("DengueGomos");
            }
        }
    }
}
