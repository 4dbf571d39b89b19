/*
 * Lets a collider on one part of an enemy report, through pai, the enemy object it belongs to.
 */
using UnityEngine;

public class ParteInimigo : MonoBehaviour {

    public GameObject pai;
    public GameObject GetPai()
    {
        return pai;
    }
}
