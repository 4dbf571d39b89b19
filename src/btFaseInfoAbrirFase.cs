/*
 * After a click shows Loading, waits 0.5 seconds before giving the first child of Loading a new
 * position and scale, and at 2.5 seconds loads the scene named by AbrirFase.fase.
 */
using UnityEngine;

public class btFaseInfoAbrirFase : MonoBehaviour {
    float t = 0;
    public GameObject Loading;
    private bool carregar;
    void Start () {
	
	}
	

    void LateUpdate()
    {
        if (carregar)
        {
            if (t > 2.5f)
            {
                print(AbrirFase.fase);
                Application.LoadLevel(AbrirFase.fase);                
                // Setting t to -5000 keeps both timers below their thresholds, so the load is not
                // requested again on the following frames.
                t = -5000;
            }
            else
            {
                t += Time.deltaTime;
            }
            if (t > 0.5f)
            {
                Loading.transform.GetChild(0).transform.localPosition = new Vector3(-1.087506f, -1.647453f, -0.2552662f);
                Loading.transform.GetChild(0).transform.localScale = new Vector3(3.852921f, 0.6684169f, 1);                
            }
            
        }
    }
    void OnMouseDown() {
        carregar = true;
        t = 0;
        Loading.gameObject.SetActive(true);
    }
}
