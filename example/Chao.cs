// The host's stand-in for a level's ground collider: the stand-in engine detects no collisions, so
// this holds the robot's body on the floor's height instead of letting it fall through.
using UnityEngine;

public class Chao : MonoBehaviour
{
	public Rigidbody2D corpo;
	public float altura;

	void LateUpdate()
	{
		if (corpo && corpo.transform.position.y < altura && corpo.velocity.y <= 0)
		{
			Vector3 p = corpo.transform.position;
			p.y = altura;
			corpo.transform.position = p;
			corpo.velocity = new Vector2(corpo.velocity.x, 0);
		}
	}
}
