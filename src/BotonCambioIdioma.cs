/*
 * Language button whose GameObject name picks Spanish or English. The choice is written to
 * Traduccion and to CargaInicialTips, saved through tips.Save(), and then
 * Traduccion.CambioLenguaje(0) is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class BotonCambioIdioma : MonoBehaviour
{
    private Traduccion Traduccion;
    private CargaInicialTips tips;

    void Start()
    {
        tips = GameObject.Find("CanvasOnboard").GetComponent<CargaInicialTips>();
        Traduccion = GameObject.Find("IDIOMAS").GetComponent<Traduccion>();
    }

    public void Click()
    {
        // A button with any other name changes no setting, but it still reaches the CambioLenguaje
        // call at the end.
        if (this.gameObject.name == "BTN-Espanol")
        {
            Traduccion.lenguaje = "Spanish";
            CargaInicialTips.idiomaseleccionado = "Spanish";
            tips.Save();
        }

        if (this.gameObject.name == "BTN-English")
        {
            Traduccion.lenguaje = "English";
            CargaInicialTips.idiomaseleccionado = "English";
            tips.Save();
        }
        Traduccion.CambioLenguaje(0);
    }
}
