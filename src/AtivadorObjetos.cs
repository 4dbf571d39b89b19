/*
 * Keeps Objetos inactive and Componentes disabled until a robo or arma enters the trigger or
 * Ativar is called. Then it activates them, destroys Desativar and deactivates itself.
 */
using UnityEngine;

public class AtivadorObjetos : MonoBehaviour {
	public GameObject[] Objetos;
	public MonoBehaviour[] Componentes;
	public GameObject[] Desativar;


	// Use this for initialization
	void Start () {
		foreach (MonoBehaviour c in Componentes){
			if (c){
				c.enabled=false;
			}

		}
		foreach(GameObject o in Objetos){
			if (o){
				o.SetActive(false);
			}
		}
		//Plantas
		int cont=0;
		GestorInimigos g= GameObject.Find ("Main Camera").GetComponent<GestorInimigos>();
		EliminadorCenario e= GameObject.Find ("SensorFimFAse").GetComponent<EliminadorCenario>();
		foreach (GameObject o in Objetos){
			if (o){
				if (o.tag=="cenarioPlantas"){
					g.addItemCenario(o);
					e.plantas.Add(o.transform);
					// Plant-tagged entries go to GestorInimigos and EliminadorCenario and are
					// nulled here, so Ativar leaves them inactive; cont keeps the array index in
					// step with the foreach.
					Objetos[cont]=null;
				}
			}
			cont++;
		}
	
	}
	
	void OnTriggerEnter2D(Collider2D C){
			if (C.gameObject.tag=="robo" || C.gameObject.tag=="arma")
		{
			Ativar ();
		}

	}
	public void Ativar(){
		foreach (GameObject o in Objetos){
			if (o){
				o.SetActive(true);
			}
		}
		foreach (MonoBehaviour c in Componentes){
			if (c){
				c.enabled=true;
			}
			
		}
		foreach (GameObject o in Desativar){
			if (o){
				Destroy(o);
			}
		}
		gameObject.SetActive(false);
	}
}
