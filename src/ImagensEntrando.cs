/*
 * Fades a sprite in during its first two seconds and out after 3.5 seconds, then destroys its
 * object once eight seconds have passed.
 */
using UnityEngine;

public class ImagensEntrando : MonoBehaviour 
{
	public	float incremento;
	public	float maximo;
	
	private	float time;
	
	void Start () 
	{
		GetComponent<SpriteRenderer>().color = new Color(1,1,1,0);
	}

	void LateUpdate () 
	{
		
		time += Time.deltaTime;
		
		if(time <2)
		{
			// Lerping by 1.5 × deltaTime each frame eases toward the target, so alpha approaches 1
			// without a fixed arrival time.
			GetComponent<SpriteRenderer>().color = Color.Lerp(GetComponent<SpriteRenderer>().color, 
																new Color(1,1,1,1),
																1.5f * Time.deltaTime);
		}
		
		
		if(time > 3.5f)
		{
			GetComponent<SpriteRenderer>().color = Color.Lerp(GetComponent<SpriteRenderer>().color, 
																new Color(1,1,1,0),
																1.5f * Time.deltaTime);
		}
		
		if(time > 8)
			Destroy(gameObject);
	}
}
