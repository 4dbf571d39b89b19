/*
 * Segment of a multi-part monster, linked to the head through cabeca. Explode removes segment
 * number gomo from the head's monstroSerpente, or destroys the head when gomo is 0 or less. It
 * then spawns gosmaDestroy, destroys itself and shows points one unit nearer on z. Ferido only
 * reveals gosmaFerido.
 */
using UnityEngine;

public class Gomos : MonoBehaviour {
	public int gomo;
	public GameObject cabeca;
	public GameObject gosmaFerido;
	public GameObject gosmaDestroy;
	public int points;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void Explode(){
		if(gomo > 0 ){
			// A segment that has its own rigidbody is not removed from the head.
			if(!rigidbody2D){	
				cabeca.GetComponent<monstroSerpente>().RemoverGomo(gomo);
			}
		}else{
			cabeca.GetComponent<monstroSerpente>().DestroyCabeca();
		}
		Instantiate(gosmaDestroy, transform.position, gosmaDestroy.transform.rotation);
		Destroy(gameObject);

		GameObject.Find("Main Camera").GetComponent<mostrarPontos>().mostrarPt(points,new Vector3(transform.position.x,transform.position.y,transform.position.z-1));

	}

	public void Ferido(){
		gosmaFerido.SetActive(true);
	}
}
