using UnityEngine;

/// <summary>
/// Segment of a MontroDengue, beside the segment's Animation; a hit asks the monster above it to
/// remove the segment at that Animation's index in animationsMov.
/// </summary>
public class MonstroDengueGomo : MonoBehaviour {

	public void Destruir(){
		Transform t = transform.parent;
		while (t && !t.GetComponent<MontroDengue>()) {
			t = t.parent;
		}
		if (t) {
			MontroDengue monstro = t.GetComponent<MontroDengue>();
			monstro.removerGomo(System.Array.IndexOf(monstro.animationsMov, animation));
		}
	}
}
