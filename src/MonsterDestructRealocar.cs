using UnityEngine;

/// <summary>
/// Legs of the monster, indexed by monstroAzulPernas.codParte: a hit leg breaks off and falls;
/// the monster dies when no leg is left.
/// </summary>
public class MonsterDestructRealocar : Monstro {
	public GameObject[] pernas;

	public void Realocar(int codParte){
		if (pernas[codParte]) {
			Destroy(pernas[codParte].GetComponent<monstroAzulPernas>());
			pernas[codParte].transform.parent = null;
			pernas[codParte].AddComponent<Rigidbody2D>();
			pernas[codParte] = null;
		}
		foreach (GameObject p in pernas) {
			if (p)
				return;
		}
		Destruir();
	}
}
