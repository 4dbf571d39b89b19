/*
 * Moves the camera after the player robot on x and switches on queued scenery just before it is
 * reached. Start sets the viewport, resets the time scale and the static timeFase timer, adds
 * helper components and starts a fade in. LateUpdate eases toward alvo plus Correcao with y and z
 * held. It activates the head of the x-sorted itensCenario list once that item is within
 * margemCenario units ahead. With no alvo the script disables itself.
 */
using UnityEngine;
using System.Collections;


public class GestorInimigos : MonoBehaviour {
	
	
	
	private Transform posRemoverCenario;
	private Vector2 tela;
	public GameObject alvo;
	public ArrayList itensCenario = new ArrayList();
	private ArrayList remover = new ArrayList();
	/// <summary>
	/// World units ahead of this object within which queued scenery is activated.
	/// </summary>
	private int margemCenario = 50;
	
	public Vector3 Correcao = new Vector3(17,0,0);
	
	public static float timeFase = 0;
	public void addItemCenario(GameObject g){
		if(g == null){
			return;
		}
		// Items already in range are activated at once and never queued.
		if(g.transform.position.x < transform.position.x + margemCenario){
			g.SetActive(true);
			return;
		}
		if(itensCenario.Count > 0 ){
			for(int i = 0 ; i < itensCenario.Count ; i++){
				if(g.transform.position.x <((GameObject)itensCenario[i]).transform.position.x){
					itensCenario.Insert(i,g);
					return;
				}
			}
			itensCenario.Add(g);
		}else{
			itensCenario.Insert(0,g);
		}
	}
	
	
	void ajustaResolucao(){
		 var targetWidth = Screen.height * 1.6f;
		 // Keeps a 16:10 width. For example, at 1920x1080 targetWidth is 1728, so the viewport
		 // width is 0.9 and its x offset is 0.05, centring it.
		 camera.rect = new Rect((Screen.width - targetWidth) / Screen.width / 2.0f, 0, targetWidth / Screen.width, Screen.height);
			tela = new Vector2(Screen.width,Screen.height);
	}
	
	// Use this for initialization
	void Start () {
		ajustaResolucao();
		Time.timeScale = 1;
		timeFase = 0;
		if(GameObject.Find("PersonRoboCorpo1")){
			alvo = GameObject.Find("PersonRoboCorpo1");
		}
		gameObject.AddComponent<MovArvores>();
		gameObject.AddComponent<cameraTremer>();
		gameObject.AddComponent<Fade>();
		gameObject.GetComponent<Fade>().BeginFade(FadeDir.In);
		posRemoverCenario = GameObject.Find("SensorFimFAse").transform;
	}
	void LateUpdate () {
		if(tela.x!=Screen.width){
			ajustaResolucao();
		}
		timeFase += Time.deltaTime;	
		if(alvo){
		// Lerping by 3 times deltaTime closes that fraction of the gap each frame, so the camera
		// trails the robot smoothly.
		Vector3 pos = Vector3.Lerp(transform.position, alvo.transform.position + Correcao, 3* Time.deltaTime);
		pos.y = transform.position.y;
			pos.z = transform.position.z;
		transform.position = pos;
		
		}else{
			enabled = false;
		}
		
		if(itensCenario.Count > 0){
			// At most one item is activated per frame; null entries left by destroyed objects are
			// dropped.
			if(((GameObject)itensCenario[0])!= null){
				if(((GameObject)itensCenario[0]).transform.position.x < transform.position.x + margemCenario){
					((GameObject)itensCenario[0]).SetActive(true);
					itensCenario.RemoveAt(0);
				}
			}else{
				itensCenario.RemoveAt(0);
			}
		}
	}
	
	public void moveTexture(GameObject g , float velo){
		float offset = g.renderer.material.mainTextureOffset.x;
		if(offset >= 1){
			offset = 0;
		}
		offset = velo;
		g.renderer.material.mainTextureOffset = new Vector2(offset,0); 
	}
	
}
