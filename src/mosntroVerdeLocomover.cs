/*
 * While locomover is set, moves the object left at 2.5 units per second. It can also spawn small
 * growing bubbles at point, showing veia during spawning.
 */
using UnityEngine;

public class mosntroVerdeLocomover : MonoBehaviour {

	public bool locomover;
	public GameObject bolha;
	public GameObject veia;
	public Transform point;
	private int qtd;
	public int qtdMax = 15;

	void FixedUpdate () {

		if(locomover)
		{
			
			transform.Translate(-2.5f * Time.fixedDeltaTime,0,0);
		}

	}


	/// <summary>
	/// qtd is never reset, so at most qtdMax bubbles are spawned in total. Each one starts at scale
	/// 0.4 with its collider off and gets an upward push.
	/// </summary>
	void novaBolha()
	{
		if(qtd < qtdMax)
		{
			veia.renderer.enabled = true;
			GameObject b = Instantiate(bolha, point.position, bolha.transform.rotation) as GameObject;
			b.transform.collider2D.enabled = false;
			b.transform.localScale = new Vector3(0.4f, 0.4f, 0);
			b.rigidbody2D.AddForce(new Vector2(0, 500.5f * Time.deltaTime));

			b.GetComponent<BolhaVida>().crescer = true;

			qtd++;
		}
	}


	void finalizaNovaBolha()
	{
		veia.renderer.enabled = false;
	}

}
