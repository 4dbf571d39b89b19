/*
 * Answers fire and thrust queries from the keyboard or from touch, reading Input again on every
 * call. Fire is P or Z, or a touch in the lower-left zone. Thrust is Space or X, or a touch in the
 * lower-right zone. Each query has an instance method and a static twin with the same logic. Only
 * the two fire checks without Press in their names return false while
 * controlePerson.ControlesAtivados is off.
 */
using UnityEngine;

public class ControlTiro : MonoBehaviour {

		// Use this for initialization
		void Start () {
		
		}
	
		public bool atirar(){
		// Disabled controls win over held keys and touches, so this check has to stay first.
		if (!controlePerson.ControlesAtivados) {
						return false;
				}
		
				if (Input.GetKey (KeyCode.P) || Input.GetKey (KeyCode.Z)) {
						return true;
				} else {
						bool ok = false;
						foreach (Touch t in Input.touches) { 
								// Integer division truncates: on a 1000-pixel-wide screen 1000/12
								// is 83, so the zone ends at x 332, and at height 600 it covers y
								// below 240.
								if (t.position.x < (Screen.width / 12) * 4) {
										if ((Screen.height / 10) * 4 > t.position.y) {
												ok = true;
												break;
										}
								}
						}
						return ok;

				}
		
	
		}
		/// <summary>
		/// Same test as atirar but without the controls gate, so it reports input even while
		/// controls are off.
		/// </summary>
		public bool atirarPress(){
				
		
				if (Input.GetKey (KeyCode.P) || Input.GetKey (KeyCode.Z)) {
						return true;
				} else {
						bool ok = false;
						foreach (Touch t in Input.touches) { 
								if (t.position.x < (Screen.width / 12) * 4) {
										if ((Screen.height / 10) * 4 > t.position.y) {
												ok = true;
												break;
										}
								}
						}
						return ok;
			
				}
		
		
		}
		public bool Propulsao(){
				if (Input.GetKey (KeyCode.Space) || Input.GetKey (KeyCode.X)) {
						return true;
				} else {
						bool ok = false;
						foreach (Touch t in Input.touches) { 
								// The right zone starts at eight twelfths of the width, so touches
								// in the middle third count for neither query.
								if (t.position.x > (Screen.width / 12) * 8) {
										if ((Screen.height / 10) * 4 > t.position.y) {
												ok = true;
												break;
										}
								}
						}
						return ok;
			
				}
		}
	

	public static bool atirarS(){
			if (!controlePerson.ControlesAtivados) {
			return false;
				}
		
			if (Input.GetKey (KeyCode.P) || Input.GetKey (KeyCode.Z)) {
					return true;
			} else {
					bool ok = false;
					foreach (Touch t in Input.touches) { 
							if (t.position.x < (Screen.width / 12) * 4) {
									if ((Screen.height / 10) * 4 > t.position.y) {
											ok = true;
											break;
									}
							}
					}
					return ok;
		
			}
	
	
	}
	public static bool atirarPressS(){
		
		
		if (Input.GetKey (KeyCode.P) || Input.GetKey (KeyCode.Z)) {
			return true;
		} else {
			bool ok = false;
			foreach (Touch t in Input.touches) { 
				if (t.position.x < (Screen.width / 12) * 4) {
					if ((Screen.height / 10) * 4 > t.position.y) {
						ok = true;
						break;
					}
				}
			}
			return ok;
			
		}
		
		
	}
	public static bool PropulsaoS(){
		if (Input.GetKey (KeyCode.Space) || Input.GetKey (KeyCode.X)) {
			return true;
		} else {
			bool ok = false;
			foreach (Touch t in Input.touches) { 
				if (t.position.x > (Screen.width / 12) * 8) {
					if ((Screen.height / 10) * 4 > t.position.y) {
						ok = true;
						break;
					}
				}
			}
			return ok;
			
		}
	}
	
}
