using UnityEngine;

/// <summary>
/// Sits on the loading screen (menu.screenLoading); iniciaLoading shows it while a level loads.
/// </summary>
public class MenuInterFases : MonoBehaviour {
	static GUITexture telaLoading;

	void Awake(){
		telaLoading = GetComponent<GUITexture>();
	}

	public static void iniciaLoading(){
		if (telaLoading) {
			telaLoading.enabled = true;
		}
	}
}
