using UnityEngine;

public class teste : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Pins testeAnim at 0.5 seconds every frame, freezing that pose.
		animation["testeAnim"].time = 0.5f;
	}
	
	void OnMouseDown()
	{
		print("---------------");
	}
}
