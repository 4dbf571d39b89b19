/*
 * Freezes the level after 2.5 seconds and captures a series of screenshots, shifting this object
 * along x between shots. Start calls Ativar on each object named AtivadorObjetos and hides the
 * pause button and the score. OnGUI sets the capture pace, and after the fifteenth image it
 * restores time and loads the next level.
 */
using UnityEngine;

public class Screenshots : MonoBehaviour
{
	
		private float ti;
		private int delay = 0;
		private int img =1;
		Texture t = new Texture ();
	private	string ends=string.Empty;
		// Use this for initialization
		void Start ()
		{
				ends=Application.loadedLevelName;
				GameObject ativador;
		// Loops until Find returns null, so each Ativar call must leave the object unfindable by
		// that name or the loop never ends.
		do {
			ativador = GameObject.Find ("AtivadorObjetos");
			if (ativador != null) {
					ativador.GetComponent<AtivadorObjetos> ().Ativar ();
			}
		}
		while(ativador != null);

		GameObject.Find ("btPause").renderer.enabled = false;
		GameObject.Find ("Pontos").renderer.enabled = false;
		}
	
		// Update is called once per frame
		void Update ()
		{
		if (ti >= 2.5f) {
						GameObject.Find ("Main Camera").GetComponent<GestorInimigos> ().enabled = false;
				Time.timeScale=0;
				} else {

						ti += Time.deltaTime;
				}

}
private void capturar(){
		GameObject.Find ("Main Camera").GetComponent<MovArvores> ().MoverArvores ();
	string path ="C:\\Users\\Usuario\\Desktop\\Imgs\\"+Application.loadedLevelName+img.ToString()+".png";
	Application.CaptureScreenshot(path);
		ends = ends + "#" + path;
		img++;
		float distance = 22;
		 RaycastHit hitRay; 
		Ray rayTeste = Camera.main.ScreenPointToRay(new Vector2(Screen.width, Screen.height/2));

		 Physics.Raycast (rayTeste,out hitRay,distance);      

		Vector3 newPos = rayTeste.origin;
		// The x offset from this object is doubled past the ray origin: origin x 10 with transform
		// x 4 gives a new x of 16.
		newPos.x += rayTeste.origin.x - transform.position.x;
		transform.position = newPos;
		
		print(rayTeste.origin+ "- " + Screen.width + " - " + Screen.height);

		// img is incremented after each save, so it reaches 15 once image 14 is written and the
		// path list is printed before the last capture.
		if (img == 15) {
				CombinarImagens();
		}

}
		void OnGUI ()
		{
		// delay counts from 0 to 50, so a capture happens on every 51st OnGUI call, and only once
		// Update has frozen time.
		if (delay == 50) {
						if (Time.timeScale == 0) {
								capturar ();
						}
						delay = 0;
				} else {
					
						delay++;
				}

		// Reached right after image 15 is saved, when delay has just been reset to 0, so the next
		// level loads on the following OnGUI call.
		if (img > 15) {
						Time.timeScale=1;
						if(delay>0){
				 Application.LoadLevel(Application.loadedLevel + 1);
						}
				}
		}

	public void CombinarImagens(){
	print (ends);

	}
}
