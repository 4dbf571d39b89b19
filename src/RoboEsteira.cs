using UnityEngine;

public class RoboEsteira : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Bounce feedback only for impacts of at least 7 units per second.
    /// </summary>
    void OnCollisionEnter2D(Collision2D c)
    {
        if(c.relativeVelocity.magnitude >= 7f){
            GameObject.Find("PersonRoboCorpo1").animation.Play();
            transform.parent.GetComponent<SpriteRobo>().SomMola();
        }
    }
}
