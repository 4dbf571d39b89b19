using UnityEngine;

public class Fade01 : MonoBehaviour 
{
	public	Texture2D	fadeOutTexture;
	public	float		fadeTime = 5.5f;
	int			drawDepth = -1000;
	FadeDir 	fadeDir = FadeDir.In; // in is default
	float alpha = 1.0f;
	
	void Start()
	{
	}
	
	void OnGUI()
	{
		// In is -1, so alpha falls; 1 to 0 takes fadeTime seconds. OnGUI can run several times a
		// frame, so alpha steps only on its repaint.
		if (Event.current.type == EventType.Repaint) alpha += (int)fadeDir * (Time.deltaTime / fadeTime);
		alpha = Mathf.Clamp01 (alpha);
		
		GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
		GUI.depth = drawDepth;
		GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), fadeOutTexture);
	}
	
	public float BeginFade (FadeDir direction)
	{
		fadeDir = direction;
		return (fadeTime);
	}
	
	void OnLevelWasLoaded()
	{
		alpha = 1.06f;
		BeginFade(FadeDir.In);
	}
}
