using UnityEngine;

/// <summary>
/// Only counts the animators, then removes itself on the first frame, so names is never read.
/// </summary>
public class IniciarAnimacaoAleatoria : MonoBehaviour {
    public Animator[] animacoes;
    public string[] names;
    int cont;//contador com a quantidade de animações
	// Use this for initialization
	void Start () {
        foreach (Animator a in animacoes) { cont++; }
        Destroy(this);
	}
	
	// Update is called once per frame
	void Update () {
	}
}
