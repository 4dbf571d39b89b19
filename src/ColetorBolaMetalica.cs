using UnityEngine;

/// <summary>
/// Controla a colisão das bolas metálicas.
/// </summary>
public class ColetorBolaMetalica : MonoBehaviour {
    
    void OnTriggerEnter2D(Collider2D c){

        // Trocando o pai da bola metálica, para evitar que exista qualquer outro comportamento
        // caso esteja em algo como a haste do destruidor.
        if (c.GetComponent<BolaMetalica>()) {
            c.GetComponent<BolaMetalica>().enabled = false;

            // Parenting to the collector makes the ball follow it instead of its previous holder.
            c.transform.parent = this.transform;
        }

        // Desativando o funcionamento de mísseis atraídos pela esfera.
        if (c.GetComponent<Missel>() && c.GetComponent<Missel>().enabled) {
            c.GetComponent<Missel>().enabled = false;
            c.transform.parent = this.transform;
            // A caught missile spins constantly at 40 on Z.
            c.gameObject.AddComponent<Rotacionar>().rodar = new Vector3(0, 0, 40);
        }
    }

}
