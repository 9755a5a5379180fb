/*
 * Button handler that loads nombreEscena through the Fading object, either directly or, when asyn
 * is set, by way of the PantallaDeCarga scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CargaEscenaFadeo : MonoBehaviour
{

    public string nombreEscena;
    public string asyn;

    public void Pulsacion()
    {
        // Any non-empty asyn routes through the loading screen, which reads General.EscenaPulsada
        // to know what to load. NombreLaminaCaptura is cleared before that.
        if (asyn == string.Empty)
        {
            GameObject.Find("Fading").GetComponent<Fading>().LoadLevel(nombreEscena);
        }
        else
        {
            General.NombreLaminaCaptura = string.Empty;
            General.EscenaPulsada = nombreEscena;
            GameObject.Find("Fading").GetComponent<Fading>().LoadLevel("PantallaDeCarga");
        }
    }

}
