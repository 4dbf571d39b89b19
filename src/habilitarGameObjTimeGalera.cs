using UnityEngine;

/// <summary>
/// Hides all its objects in Start and shows them again when habilitar is called, so a call made
/// before this Start runs is undone.
/// </summary>
public class habilitarGameObjTimeGalera : MonoBehaviour {
    public GameObject[] inimigos;
	void Start () {
        foreach (GameObject a in inimigos)
        {
            a.SetActive(false);
        }
    
	}
    public void habilitar()
    {
        foreach (GameObject a in inimigos)
        {
            a.SetActive(true);
        }
    }
}
