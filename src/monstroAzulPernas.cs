/*
 * DestroyPernas forwards this part's codParte to realocador.Realocar.
 */
using UnityEngine;

public class monstroAzulPernas : MonoBehaviour {
    public MonsterDestructRealocar realocador;
    public int codParte;
	void Start () {
	}
	

    void Update()
    {
	}

    public void DestroyPernas()
    {
        realocador.Realocar(codParte);
    }
}
