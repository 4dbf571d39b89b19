/*
 * Carries the robot along the ptsTur waypoints. The Passageiro setter wraps the robot in a new
 * holder object, switches off its motor, physics and jetpack, and enables this component.
 * LateUpdate then moves and spins the holder toward the current waypoint until the last one is
 * passed, and then restores all of these. The component starts disabled.
 */
using UnityEngine;

public class PlantasTransporteTur : MonoBehaviour {

    public GameObject[] ptsTur;
    public float velocidade = 25;
    public int ptAtual;
    private GameObject passageiro;

    void Start() {
        this.enabled = false;
    }

    public GameObject Passageiro
    {
        set
        {
            // While a passenger is being carried, further assignments are ignored.
            if (!passageiro)
            {
                passageiro = value;
                passageiro = new GameObject();
                passageiro.transform.position = value.transform.position;
                value.transform.parent = passageiro.transform;
                this.enabled = true;
                SpriteRobo.motorDesligado = true;
                value.rigidbody2D.isKinematic = true;
                controlePerson.JetPackAtivado = false;
            }
        }
    }

	void LateUpdate () {
        // The robot is held at the holder's origin, so only the holder moves and spins.
        passageiro.transform.GetChild(0).transform.localPosition = new Vector3(0,0,0);
        passageiro.transform.position = Vector3.MoveTowards(passageiro.transform.position, ptsTur[ptAtual].transform.position,
            velocidade * Time.deltaTime);
        passageiro.transform.Rotate(new Vector3(0f, 0f, -180 * Time.deltaTime));
        // Coming within 1 unit counts as reaching the waypoint, and only the robot's own rotation
        // is cleared.
        if (Vector3.Distance(passageiro.transform.position, ptsTur[ptAtual].transform.position) < 1)
        {
            ptAtual++;
            passageiro.transform.GetChild(0).transform.rotation = new Quaternion(); 
        }
        // After the last waypoint, control is given back, the robot is detached and the holder is
        // destroyed.
        if (ptAtual == ptsTur.Length)
        {
            ptAtual = 0;
            // passageiro is switched back to the robot, so the holder can be reached as its
            // parent.
            passageiro = passageiro.transform.GetChild(0).gameObject;
            SpriteRobo.motorDesligado = false;
            passageiro.rigidbody2D.isKinematic = false;
            this.enabled = false;
            // Destroy takes effect at the end of the frame, and the robot is detached on the next
            // line, so it survives the removal of its holder.
            Destroy(passageiro.transform.parent.gameObject);
            passageiro.transform.parent = null;
            controlePerson.JetPackAtivado = true;
            passageiro.transform.rotation = new Quaternion();
            passageiro = null;
        }
	}
}
