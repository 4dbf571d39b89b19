/*
 * Each late frame, reads the main camera's local x and passes it to mover on every live entry of
 * arvores, so those objects follow the camera horizontally.
 */
using UnityEngine;
using System.Collections;

public class MovArvores : MonoBehaviour {

    private Transform t;
    public ArrayList arvores = new ArrayList();
	// Use this for initialization
	void Start () {
        t = GameObject.Find("Main Camera").transform;
	}

    void LateUpdate()
    {
        MoverArvores();
    }

    public void MoverArvores()
    {
        float x = t.localPosition.x;
        // foreach casts each ArrayList entry to arvores, so any entry of another type throws
        // InvalidCastException.
        foreach (arvores a in arvores) {
            if (a)
                a.mover(x);
        }
    }

    void OnGUI()
    {
    }
}
