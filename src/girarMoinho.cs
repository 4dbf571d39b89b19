/*
 * Spins the attached rigidbody about its z axis: a large torque kick in Start, then small
 * per-frame pushes scaled by intensidade.
 */
using UnityEngine;

public class girarMoinho : MonoBehaviour {
    bool start=true;
    public float intensidade = 1;
	// Use this for initialization
	void Start () {
        transform.rigidbody.AddTorque(0, 0, -30000 * Time.deltaTime);
	}
	
	// Update is called once per frame
	void Update () {
        if (transform.rigidbody.angularVelocity.magnitude < 5 && start)
        {
            transform.rigidbody.AddTorque(0, 0, -50 * Time.deltaTime * intensidade);
        }
        // Once spin falls below 2, start stays false, so only this weaker push runs from then on.
        if (transform.rigidbody.angularVelocity.magnitude < 2)
        {
            start = false;
            transform.rigidbody.AddTorque(0, 0, -8 * Time.deltaTime * intensidade);
        }
	}
}
