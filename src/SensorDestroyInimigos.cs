/*
 * A one-shot sensor. The first collider entering or staying in its trigger that is not tagged
 * neutroMissel is resolved to its enemy owner, passed to DestroyObjetoColisor, and answered with
 * explosion particles at point. The RemoverParentesco objects are then detached and given a
 * SystemDestroy timed to 3 before this object is destroyed.
 */
using UnityEngine;

public class SensorDestroyInimigos : DestroyInimigos {

    public GameObject[] particulasExplosao;
    public GameObject[] RemoverParentesco;
    public Transform point;
    /// <summary>
    /// Destroy takes effect only at the end of the frame, so this flag blocks repeat triggers in
    /// the meantime.
    /// </summary>
    bool ativado;
    void Start()
    {
        // Without a point assigned, the particles spawn at the sensor itself.
        if(!point){
            point = transform;
        }
    }
	void OnTriggerEnter2D(Collider2D c)
    {
        Ativar(c);
    }

    void OnTriggerStay2D(Collider2D c)
    {
        Ativar(c);
    }

    private void Ativar(Collider2D c)
    {
        if (c.gameObject.tag != "neutroMissel" && !ativado)
        {
            ativado = true;
            GameObject gO = c.gameObject;
            if (gO.gameObject.GetComponent<ParteInimigo>())
            {
                gO = c.gameObject.GetComponent<ParteInimigo>().GetPai();
            }

            DestroyObjetoColisor(gO);
            foreach (GameObject g in particulasExplosao)
            {
                Instantiate(g, point.position, point.rotation);
            }
            foreach (GameObject g in RemoverParentesco)
            {
                // These objects are detached first so they are not destroyed along with this
                // object.
                g.transform.parent = null;
                g.AddComponent<SystemDestroy>();
                g.GetComponent<SystemDestroy>().time = 3f;
            }
            Destroy(gameObject);
        }
    }
}
