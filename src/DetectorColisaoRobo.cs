using UnityEngine;

/// <summary>
/// Forwards impacts with a relative speed of at least 5 to pai.Colisao, passing that speed.
/// </summary>
public class DetectorColisaoRobo : MonoBehaviour {
	public SpriteRobo pai;
	void OnCollisionEnter2D(Collision2D c){
		if(c.relativeVelocity.magnitude >= 5){
			pai.Colisao(c.relativeVelocity.magnitude);
		}
	}
}
