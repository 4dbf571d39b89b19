/*
 * Draws a short-lived beam from the object named posTiro to a point. inicia stretches, centres and
 * aims the object. LateUpdate then scrolls and retiles its child's texture while thinning the
 * object until it destroys itself.
 */
using UnityEngine;

public class lookTeste : MonoBehaviour {
    Vector3 posBala;
    float x;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        
	}
    void LateUpdate()
    {
        x += Time.deltaTime * 3;
        transform.GetChild(0).renderer.material.mainTextureOffset = new Vector2(x, 0);
        transform.localScale = new Vector3(transform.localScale.x, transform.localScale.y - Time.deltaTime * 18, transform.localScale.z);
        transform.GetChild(0).renderer.material.mainTextureScale = new Vector2(transform.GetChild(0).renderer.material.mainTextureScale.x + (Time.deltaTime * 8),1);
        // inicia sets the y-scale to 10 and it shrinks by 18 per second, so the beam lasts about
        // (10 - 2) / 18 ≈ 0.44 s.
        if (transform.localScale.y < 2)
        {
            Destroy(gameObject);
        }
    }
    public void inicia(Vector3 pB)
    {        
        transform.localScale = new Vector3(10, 10, Vector3.Distance(GameObject.Find("posTiro").transform.position,pB));
        float distancia = Vector3.Distance(pB, GameObject.Find("posTiro").transform.position);
        // Centres the object halfway between posTiro and pB before LookAt turns its z axis, the
        // one scaled to the distance, toward pB.
        transform.position = ((pB - GameObject.Find("posTiro").transform.position)/(2)) + GameObject.Find("posTiro").transform.position;
        // The texture repeats once per 8 units of length, so a distance of 40 gives 5 repeats.
        transform.GetChild(0).renderer.material.mainTextureScale = new Vector2(distancia / 8,1);
        transform.LookAt(pB);
    }
}
