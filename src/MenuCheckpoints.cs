/*
 * Lists the level's checkpoints as buttons below BtReiniciarFase. If there are none, it reloads
 * the level at normal speed.
 */
using UnityEngine;
using System.Collections;

public class MenuCheckpoints : MonoBehaviour {
    public GameObject btCheckPoint_;
    // Use this for initialization
    void Start() {
        System.Collections.ArrayList checkpoint = Checkpoint.checkpointsFase() ;
        Vector3 referencia = GameObject.Find("BtReiniciarFase").transform.position;
        if (checkpoint.Count > 0) {
            foreach (int c in checkpoint) {
                // Each button sits 10 units per checkpoint number below the reference. For
                // example, checkpoint 2 sits 20 units lower.
                GameObject btCkeckpointInstancia = (GameObject)Instantiate(btCheckPoint_, referencia + new Vector3(0, -c * 10, 0), transform.rotation);
                btCkeckpointInstancia.GetComponent<btCkeckpoint>().checkpoint = c;
            }
        } else { Application.LoadLevel(Application.loadedLevel); Time.timeScale = 1; }
    }

    // Update is called once per frame
    void Update() {

    }
}
