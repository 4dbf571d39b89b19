using UnityEngine;

public class Inimigo : MonoBehaviour {
    /// <summary>
    /// Static and shared by every enemy. The negative value moves enemies left at 4.5 units per
    /// second.
    /// </summary>
    public static float velocidadeInimigos = -4.5f;
	// Use this for initialization
	void Start () {
        
	}

    void Update() {
    }
	// Update is called once per frame
    void LateUpdate() {
        // Moves in local space, so a rotated enemy moves along its own x axis.
        transform.Translate(velocidadeInimigos * Time.deltaTime, 0, 0);
    }
}
