/*
 * Steers a head along a list of waypoints and drags a chain of body segments behind it.
 * RemoverGomo cuts the chain at a segment, speeds up the remainder and turns the cut-off pieces
 * into physics bodies. Update relies on gomos staying ordered from the head backwards, each with a
 * child named Point.
 */
using UnityEngine;

public class monstroSerpente : MonoBehaviour {

	public bool loop = true;
	public int alvoAtual;
	public GameObject[] gomos, alvo;

	public float velocidadeIncial = 10;
	private float velocidade = 10, velAdc;
	public float distanciaPoint = 0.5f, velocidadeGirar = 4.5f, massaGomos = 100;
	public GameObject gosmaFerido, gosmaDestroy, cabeca;
	public int points;

	void Start () {

		velocidade = velocidadeIncial;
	
	}
	
	// Update is called once per frame
	void Update () {

		// Within 4.5 units of the current waypoint, the target moves to the next one. At the end
		// of the list it wraps to the first, or, when not looping, this component disables itself.
		if(Vector2.Distance(transform.position, alvo[alvoAtual].transform.position)<4.5f)
		{
			alvoAtual++;

			if(alvoAtual == alvo.Length)
			{
				if(loop)
				{
					alvoAtual = 0;
				}else{

					this.enabled = false;
					return;
				}

			}
		}

		// Zeroing x and y of the rotation keeps only its z part. The Translate that follows moves
		// the head along its local y axis.
		Quaternion look = Quaternion.LookRotation(transform.position - alvo[alvoAtual].transform.position, Vector3.forward);
		look.x = 0;
		look.y = 0;
		transform.rotation = Quaternion.Slerp(transform.rotation, look, Time.deltaTime * velocidadeGirar);

		transform.Translate(0, (velocidade + velAdc) * Time.deltaTime,0);


		// Segments from index 1 turn toward the Point of the segment ahead. They only move while
		// farther from it than distanciaPoint, so the body trails behind.
		for(int i=1; i<gomos.Length; i++)
		{
			Quaternion lookGomo = Quaternion.LookRotation(gomos[i].transform.position - gomos[i-1].transform.FindChild("Point").transform.position, Vector3.forward);
			lookGomo.x = 0;
			lookGomo.y = 0;
			gomos[i].transform.rotation = Quaternion.Slerp(gomos[i].transform.rotation, lookGomo, Time.deltaTime * (velocidadeGirar + 11));
			float dist = Vector3.Distance(gomos[i].transform.position, gomos[i-1].transform.FindChild("Point").transform.position);
			if(dist>distanciaPoint)
			{

				gomos[i].transform.Translate(0,(velocidade + velAdc) * Time.deltaTime,0);
			}
		}

		// The burst speed from a hit fades at 2.5 per second.
		if(velAdc > 0)
		{
			velAdc-=Time.deltaTime*2.5f;
		}
	}

	/// <summary>
	/// With an initial speed of 10 and g = 4, the base speed becomes 17, plus a burst of 8.5. Only
	/// indices below g remain in gomos. The Rigidbody2D is skipped when g is the last index.
	/// </summary>
	public void RemoverGomo(int g)
	{
		velAdc = 8.5f;
		velocidade = (velocidadeIncial + (1.75f * g));

		if(g>1)
			{
				gomos[g-1].GetComponent<Gomos>().Ferido();
			}else if(g==1)
			{
				gosmaFerido.SetActive(true);
			}

		if(g<gomos.Length-1)
		{
			for(int i=g; i<gomos.Length; i++)
			{
				gomos[i].AddComponent<Rigidbody2D>();
				gomos[i].GetComponent<Rigidbody2D>().mass=100;
			}
		}

		GameObject[] g1 = new GameObject[g];
		for(int i=0; i<g; i++)
		{
			g1[i] = gomos[i];
		}
		gomos = g1;
	}

	public void DestroyCabeca()
	{
		// The score popup is placed one unit closer in z than the head.
		GameObject.Find("Main Camera").GetComponent<mostrarPontos>().mostrarPt(points, new Vector3(transform.position.x, transform.position.y, transform.position.z - 1));
		RemoverGomo(0);
		Destroy(cabeca);

		Instantiate(gosmaDestroy, transform.position, transform.rotation);
	}
}
