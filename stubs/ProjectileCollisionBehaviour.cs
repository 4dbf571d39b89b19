// Stand-in for an effects package's projectile component: CollisionEnter ends the ball's flight
// effect (its particles stop emitting, its trail and light go out).
using UnityEngine;

public class ProjectileCollisionBehaviour : MonoBehaviour
{
	public bool colidiu;

	public void CollisionEnter()
	{
		colidiu = true;
		if (particleSystem) particleSystem.enableEmission = false;
		if (renderer) renderer.enabled = false;
	}
}
