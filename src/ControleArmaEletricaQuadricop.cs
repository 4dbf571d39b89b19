using UnityEngine;

/// <summary>
/// Controla as armas elétricas do quadricoptero.
/// </summary>
public class ControleArmaEletricaQuadricop : ControlTiro {

	float rotationZ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// localRotation.z is a quaternion component, not degrees. Outside 0.15 and -0.35 the
		// accumulated speed is dropped.
		if(transform.localRotation.z>0.15f || transform.localRotation.z<-0.35f)
			rotationZ=0;

		if(Propulsao()){
			// Sobe caso o jogador esteja segurando para subir.
			if(transform.localRotation.z>=-0.35f){
				if(rotationZ>-75)
					rotationZ-=600*Time.deltaTime;
			}
			else{
				// Past the lower limit, speed is zeroed and the rotation is snapped back just
				// inside it.
				rotationZ=0;
				if(transform.localRotation.z<=-0.36f)
					transform.rotation=new Quaternion(0,0,-0.355F,1);
			}
		}
		else{
			if(transform.localRotation.z<=0.15f){
				if(rotationZ<75)
					rotationZ+=650*Time.deltaTime;
			}
			else{
				// Past the upper limit, speed is zeroed and the rotation is snapped back just
				// inside it.
				rotationZ=0;
				if(transform.localRotation.z>=0.16f)
					transform.rotation=new Quaternion(0,0,0.155F,1);
			}

		}
		// rotationZ is degrees per second, kept near ±75.
		transform.Rotate(0,0, (rotationZ*Time.deltaTime));
	}
}
