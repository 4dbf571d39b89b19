using UnityEngine;

/// <summary>
/// Base of the monsters: Destruir shows and counts the monster's points, then removes it.
/// </summary>
public class Monstro : MonoBehaviour {
	public int pontos;

	public virtual void Destruir(){
		GameObject.Find("Main Camera").GetComponent<mostrarPontos>().mostrarPt(pontos, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1));
		Destroy(gameObject);
	}
}
