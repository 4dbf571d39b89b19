/*
 * Ends the gun intro. It turns the gun controls on, sets the swing animation to its midpoint and
 * calls caindo on eixo's ControleMetralhadora.
 */
using UnityEngine;

public class MetralhadoraInica : MonoBehaviour {

    private void terminaApresentacao() {
        ControleMetralhadora.ControlesAtivados = true;
        GameObject.Find("MetralhadoraHaste").animation["ArmaBalanco"].time = GameObject.Find("MetralhadoraHaste").animation["ArmaBalanco"].length / 2;
        ControleMetralhadora.desligarControles = false;
        ControleMetralhadora.ControlesAtivados = true;
        GameObject.Find("eixo").GetComponent<ControleMetralhadora>().caindo();
    }
}
