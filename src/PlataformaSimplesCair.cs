/*
 * A platform that falls toward pointFinal while keeping its sensor running, with its speed rising
 * by aceleracao per second. On arrival, it shakes the camera, plays its sound, stops the sensor,
 * shows impact particles and disables itself.
 */
using UnityEngine;

public class PlataformaSimplesCair : MonoBehaviour {

    public Transform pointFinal;
    public float velocidade, velocidadeMax = 3, aceleracao = 1;
    public SensorInferiorPlataforma Sensor;
    public GameObject particulasColisao;

	// Use this for initialization
	void Start () {
        Sensor.Iniciar();
	}
	
	// Update is called once per frame
	void FixedUpdate () {
        if (Vector3.Distance(transform.position, pointFinal.position) > 0.01f)
        {
            // velocidade is the distance moved in each physics step and is not scaled by time.
            transform.position = Vector3.MoveTowards(transform.position, pointFinal.position, velocidade);
            // The check happens before the increment, so the speed can end up one step above
            // velocidadeMax.
            if (velocidadeMax > velocidade){
                velocidade += Time.deltaTime * aceleracao;
            }
            if (!Sensor.enabled)
            {
                Sensor.Iniciar();
            }
        }
        else
        {
            GameObject.Find("Main Camera").GetComponent<cameraTremer>().ShakeMedio();
            this.enabled = false;
            GetComponent<AudioSource>().Play();
            Sensor.Parar();
            particulasColisao.SetActive(true);
        }
	}
}
