/*
 * Counts enemies entering this trigger in a static total that Checkpoint saves and restores,
 * keeping the trigger parented to the Main Camera.
 */
using UnityEngine;

public class ContadorInimigos : DestroyInimigos {


	public static int qtdInimigosVivos=0;

	// Use this for initialization
	void Start () {
		transform.parent = GameObject.Find ("Main Camera").transform;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnTriggerEnter2D(Collider2D c){

		verificador (c);
	}

	void verificador(Collider2D c){

		GameObject objeto = c.gameObject;
		
		if (objeto.GetComponent<ParteInimigo> ()) {
			// A hit on an enemy part is counted against its parent object.
			objeto = objeto.gameObject.GetComponent<ParteInimigo>().pai;
		}

		if(ApenasInimigo(objeto)) qtdInimigosVivos++;
	}
}
