using UnityEngine;

/// <summary>
/// Plays the MisselCanhaoAbrir clip on Arma1Suporte_0 backwards at double speed from its end, but
/// only while its speed is positive, so repeated calls do not restart the reverse.
/// </summary>
public class misselInverteAnim : MonoBehaviour {
    void InverteAnimaçao()
    {
        if (GameObject.Find("Arma1Suporte_0").animation["MisselCanhaoAbrir"].speed > 0)
        {
            GameObject.Find("Arma1Suporte_0").animation["MisselCanhaoAbrir"].speed = -2f;
            GameObject.Find("Arma1Suporte_0").animation["MisselCanhaoAbrir"].time = GameObject.Find("Arma1Suporte_0").animation["MisselCanhaoAbrir"].length;
            GameObject.Find("Arma1Suporte_0").animation.Play("MisselCanhaoAbrir");
        }
    }
}
