/*
 * Runs an intro sequence of images, music, ships and galaxies. Start hides every image, the ship
 * group and each galaxy except the first, and stops all animators. Each other method advances one
 * step when it is called. Several keys or the left mouse button skip the intro by loading the next
 * level.
 */
using UnityEngine;

public class controleIntro : MonoBehaviour
{
	private	bool abaixandoSom = false;
	//naves
	public	GameObject	Naves;
	public	GameObject[]	pointsNaves;//companheiro da nave durante a intro
	private	int			contPointNaves=0;
	
	//imagens Ativar
	private	int		img = 0;
	public	GameObject[]	Imagens;

	//sons
	public	AudioSource	musica1;
	public	AudioSource	musica2;

	//naves que se mexem
	public	GameObject[]	naves;
	public	Animator[]	anim;

	//galaxia que a nave ira percorrer
	public	GameObject[]	galaxy;
	private	int		iGalax;
	

	// Use this for initialization
	void Start ()
	{
		foreach(GameObject img in Imagens )
		{
			img.SetActive(false);
		}
		
		foreach(Animator a in anim)
		{
			a.enabled = false;
		}
		
		Naves.SetActive(false);
		
		for(int i=1;i<galaxy.GetLength(0);i++)
		{
			galaxy[i].SetActive(false);
		}
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(abaixandoSom == true)
		{
			// Volume falls by 0.35 per second, so a full-volume track fades in about 2.9 s.
			musica1.volume -= (Time.deltaTime*0.35f);
			if(musica1.volume <= 0)
			{
				abaixandoSom = false;
			}
		}
	}
	void abaixarSom()
	{
		abaixandoSom = true;
	}
	void AtivarImagem()
	{
		// Each call reveals the next image in order, and img is never reset.
		Imagens[img].SetActive(true);
		img++;
	}
	public void evacuar()
	{
		musica1.Stop();
		Naves.SetActive(true);
		musica2.Play();
	}
	
	void amarelar()
	{
		foreach(Animator a in anim)
		{
			a.enabled = true;
		}
	}
	void next()
	{
		animation.Play("viagem1");
	}
	
	void galaxiaAtivar()
	{
		// Each call hides the current galaxy and shows the next one, then moves the ship group to
		// the matching point. Galaxy therefore needs one more entry than there are calls.
		galaxy[iGalax].SetActive(false);
		iGalax++;
		
		galaxy[iGalax].SetActive(true);
		Naves.transform.position = pointsNaves[contPointNaves].transform.position;
		Naves.transform.rotation = pointsNaves[contPointNaves].transform.rotation;
		contPointNaves++;
		
		// After the last point, the naves mover is disabled and every object tagged turbina is
		// hidden.
		if(contPointNaves >= pointsNaves.Length)
		{
			Naves.GetComponent<naves>().enabled = false;
			GameObject[] go = GameObject.FindGameObjectsWithTag("turbina");
			
			foreach(GameObject g in go)
				g.SetActive(false);
		}
			
			
	}
	
	void escurecer()//fade
	{
		GetComponent<Fade01>().BeginFade(FadeDir.Out);
		
	}
	void clarear()
	{
		GetComponent<Fade01>().BeginFade(FadeDir.In);
	}
	void OnGUI()
	{
		if(Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel("E1G1F1_R");
		}
		
		if(Input.GetKey(KeyCode.Space))
		{
			Application.LoadLevel("E1G1F1_R");
		}
		
		if(Input.GetKey(KeyCode.X))
		{
			Application.LoadLevel("E1G1F1_R");
		}
		
		if(Input.GetKey(KeyCode.Y))
		{
			Application.LoadLevel("E1G1F1_R");
		}
		
		if(Input.GetKey(KeyCode.KeypadEnter))
		{
			Application.LoadLevel("E1G1F1_R");
		}
		
		if(Input.GetKey(KeyCode.Mouse0))
		{
			 Application.LoadLevel("E1G1F1_R");
		}	
	}
}
