using UnityEngine;

/// <summary>
/// Marker component; its presence makes ApenasInimigo count an object as an enemy.
/// </summary>
public class IndicadorFalha : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
