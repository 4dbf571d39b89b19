using UnityEngine;

/// <summary>
/// Activates the groups in inimigos on a schedule: once the elapsed time passes time[i] seconds,
/// group i is enabled, at most one group per frame, and the scheduler destroys itself after the
/// last group.
/// </summary>
public class habilitarGameObjTime : MonoBehaviour {
    
    public habilitarGameObjTimeGalera[] inimigos;
    public int[] time;
    int cont;
	void Start () {
	    
	}
    public float timeCorrente;

	void Update () {
        timeCorrente += Time.deltaTime;
        if (time[cont] < timeCorrente)
        {
            inimigos[cont].habilitar();
            cont++;
            if (cont == inimigos.GetLength(0))
            {
                Destroy(gameObject);
            }
        }

        
	}
}
