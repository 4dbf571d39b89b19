using UnityEngine;

public class Rotacionar : MonoBehaviour {

    public Vector3 rodar;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
        // rodar is in degrees per second on each axis.
        transform.Rotate(rodar * Time.deltaTime);
	}
}
