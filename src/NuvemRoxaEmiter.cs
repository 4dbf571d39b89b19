using UnityEngine;

/// <summary>
/// Purple cloud that spawns a randomly rotated ball every 0.75 to 1.24 s and flashes 1 to 3 lights
/// in a round robin.
/// </summary>
public class NuvemRoxaEmiter : MonoBehaviour {

    public GameObject bola;
    public Animation[] luzNuvem;
    public string animationClip;
    private float t, t_delay = 1;
    private int luzAtual;
    private System.Random r = new System.Random();

	// Use this for initialization
	System.Collections.IEnumerator Start () {
        // Waits one second in a coroutine, so the rest of the game runs on meanwhile.
        yield return new WaitForSeconds(1);
	}
	
	// Update is called once per frame
	void LateUpdate () {
        if (t > t_delay)
        {
            // The ball spawns 3 units behind the cloud on z.
            GameObject b = (GameObject)Instantiate(bola, this.transform.position + new Vector3(0,0,3), bola.transform.rotation);
            b.transform.Rotate(0, 0, r.Next(0, 360));
            t = 0;
            startar();
        }
        else
        {
            t += Time.deltaTime;
        }
	}

    private void startar()
    {
        System.Random r = new System.Random();
        int aleatorio = r.Next(1, 4);
        for (int i = 0; i < aleatorio; i++)
        {
            // luzAtual carries over between calls, so the flashes cycle through every light in
            // turn.
            luzNuvem[luzAtual].Play(animationClip);
            luzNuvem[luzAtual][animationClip].time = 0;
            luzNuvem[luzAtual][animationClip].speed = 0.8f + r.Next(0, 40) * 0.1f;
            luzAtual++;
            if (luzAtual >= luzNuvem.GetLength(0))
            {
                luzAtual = 0;
            }
        }
        t_delay = r.Next(0, 50) * 0.01f + 0.75f;
    }
}
