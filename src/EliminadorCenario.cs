/*
 * Cleans up what passes this object. Anything entering its trigger is deactivated. A list of plant
 * transforms kept sorted by ascending x is trimmed each LateUpdate once an entry lies left of this
 * object.
 */
using UnityEngine;
using System.Collections;
public class EliminadorCenario : DestroyInimigos {
	public Vector3 pos;
	public Transform[] teste;
	public int q,i;
	public ArrayList plantas = new ArrayList();
	void Start () {
		i = 0;
	}
	void LateUpdate () {
		removerPlantas();
	}

	/// <summary>
	/// Deactivation happens after verificador, whatever the enemy test returns.
	/// </summary>
	void OnTriggerEnter2D(Collider2D c){
		verificador(c);
		c.gameObject.SetActive(false);
	}
	
	void verificador(Collider2D c){
		GameObject b = c.gameObject;
		if(b.GetComponent<ParteInimigo>()){
			b = b.gameObject.GetComponent<ParteInimigo>().pai;
		}
		if(ApenasInimigo(b)){

		}

	
	}

	public void addItemCenario(Transform g){
	
		if(g == null ){
			return;
		}
			if(g.transform.position.x < transform.position.x && plantas.Count < i){
				Destroy(((Transform)plantas[i]).gameObject);
				plantas.RemoveAt(i);			
				return;
			}
		if(plantas.Count > 0){
			// The new plant goes before the first entry with a larger x. For example, with plants
			// at x 2 and 8, one at x 5 is inserted at index 1 and one at x 10 is appended.
			for(int i = 0 ; i < plantas.Count ; i++){
				if(g.transform.position.x < ((Transform)plantas[i]).position.x){
					plantas.Insert(i,g);				
								return;
									}
			}	
						plantas.Add(g);
		}else{
			plantas.Insert(0,g);
		}
	}
	/// <summary>
	/// Removes at most one entry per frame. A null entry at index i is dropped without any position
	/// check.
	/// </summary>
	void removerPlantas(){

			if(plantas.Count > 0){
				if(((Transform)plantas[i]) != null){
					if(((Transform)plantas[0]).transform.position.x < transform.position.x){
						Destroy(((Transform)plantas[i]).gameObject);
						plantas.RemoveAt(i);
					}
				}else{

					plantas.RemoveAt(i);
				}
			}
		
	}
}
