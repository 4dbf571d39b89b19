using UnityEngine;

public class Fade : MonoBehaviour {

	public Texture2D fadeOutTexture;
	public float fadeTime = 5.5f;
	/// <summary>
	/// A depth of -1000 draws the overlay above other OnGUI output with a higher depth.
	/// </summary>
	private int drawDepth  = -1000;
	private FadeDir fadeDir= FadeDir.In;
	private float alpha =1;

	// Use this for initialization
	void Start () {
		fadeOutTexture  = (Texture2D)Resources.Load("fundo escuro");
	
	}
	
	void OnGUI(){
		// FadeDir is cast to int as the direction of change; alpha moves by one fadeTime-th per
		// second, e.g. 5.5 seconds from opaque to clear, once a frame on its repaint.
		if (Event.current.type == EventType.Repaint) alpha +=(int)fadeDir * (Time.deltaTime/fadeTime);
		alpha = Mathf.Clamp01(alpha);
		GUI.color = new Color(GUI.color.r,GUI.color.g,GUI.color.b,alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),fadeOutTexture);

	}
	public float BeginFade(FadeDir direction){
		fadeDir = direction;
		return (fadeTime);
	}
	
	void OnLevelWasLoaded(){
		// Starting just above 1 keeps the screen fully dark for the first frames of the new level
		// before clamping.
		alpha = 1.06f;
		BeginFade(FadeDir.In);
	}
}
