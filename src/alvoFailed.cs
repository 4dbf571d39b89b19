/*
 * Keeps this marker on its alvo transform each LateUpdate and destroys the marker once the target
 * is destroyed or unset.
 */
using UnityEngine;

public class alvoFailed : MonoBehaviour {
    public Transform alvo;
    private float t=15;
    void Start()
    {
    }
    void LateUpdate()
    {
        if (alvo)
        {
            transform.position = alvo.position;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }        
}
