/*
 * Spawns particula every timeDisparo seconds, cycling through the pontos spawn points and wrapping
 * back to index 0. Each shot is renamed "InimigoTiro", the name DestroyInimigos treats as a
 * projectile.
 */
using UnityEngine;

public class EmissorPoder : MonoBehaviour {
	public GameObject[] pontos;
	private int ptAtual;
	public GameObject particula;
	public float timeDisparo = 1.5f;
	private float t;
	// Use this for initialization
	void Start () {
	
	}
	
	void LateUpdate () {
		if(t >= timeDisparo){
			GameObject b = (GameObject)Instantiate(particula, pontos[ptAtual].transform.position,pontos[ptAtual].transform.rotation);
			b.name = "InimigoTiro";
			t = 0;
			ptAtual++;
			if(ptAtual == pontos.Length){
				ptAtual = 0;
			}
		}else{
			t += Time.deltaTime;
		}
	}
}
