/*
 * When a robot enters this trigger, hands the object named Person to the root's
 * PlantasTransporteTur as its passenger and sets alvo as its next waypoint.
 */
using UnityEngine;

public class PlantasTransportadora : MonoBehaviour {

    public int alvo;
    public GameObject Raiz;
	
    void OnTriggerEnter2D(Collider2D c1)
    {
        GameObject objeto = c1.gameObject;
        if (objeto.tag == "robo")
        {
            objeto = GameObject.Find("Person");
            Raiz.GetComponent<PlantasTransporteTur>().Passageiro = objeto;
            Raiz.GetComponent<PlantasTransporteTur>().ptAtual = alvo;
        }
    }
}
