/*
 * Start stores the tree's starting local x and registers it in the camera's MovArvores.arvores
 * list; mover then places the tree horizontally for the value it receives, wrapped within a
 * 120-unit band.
 */
using UnityEngine;

public class arvores : MonoBehaviour {
    public float velocidade = 0.6f;
    private float t;
    void Start () {
        ini=transform.localPosition.x;
        GameObject.Find("Main Camera").GetComponent<MovArvores>().arvores.Add(this);
    }
    float ini;
    public void mover(float x)
    {
        try
        {
            x = velocidade * x*-1;
            x += ini;
            // C# remainder keeps the sign, so the value lies between -120 and 120 before the +60
            // shift; for ini 10, velocidade 0.6 and x 100: -60 + 10 = -50, unchanged by % 120,
            // placed at 10.
            x %= 120;
            this.transform.localPosition = new Vector3(x+60, this.transform.localPosition.y, transform.localPosition.z);    
        }
        catch
        {
            print(this.gameObject.name);
        }
        

    }
}
