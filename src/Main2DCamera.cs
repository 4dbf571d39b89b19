/*
 * Follows the hero each frame, sitting OffsetY above it and keeping the camera's starting depth.
 */
using UnityEngine;

public class Main2DCamera : MonoBehaviour 
{
	public	Transform	Hero;
	
	private	Vector3		CameraDefaultPos;	
	public	float		LerpSpeed = 0.1f;	
	public	float		OffsetY = 3;
	
	// Use this for initialization
	void Start () 
	{
		CameraDefaultPos = transform.position;
	}

	void CameraMovement ()
	{
		Vector3 targetPos = Hero.transform.position;
		targetPos.z = CameraDefaultPos.z;
		
		targetPos.y += OffsetY;
		
		Vector3 cameraPos = transform.position;
		// The fraction is per frame, not per second: at 0.1 each Update closes 10% of the gap.
		transform.position = Vector3.Lerp (cameraPos, targetPos, LerpSpeed);
	}
	
	// Update is called once per frame
	void Update () 
	{
		CameraMovement();
	}
}
