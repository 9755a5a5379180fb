/*
 * Draws texturaLibros as an invisible-styled button sized by screen percentages and deactivates
 * this object when it is pressed.
 */
using UnityEngine;

public class GuiLibros : MonoBehaviour 
{
    public Texture2D Libros;
    ScaledRect centrado;
    int anchuraImagen = 80;
    int alturaImagen = 80;

    void Start () 
    {
        // Percentages: left 10, top 22, width 80, height 80. At 1000×500 the implicit
        // ScaledRect-to-Rect conversion gives 100, 110, 800, 400, recomputed on every OnGUI call.
        centrado = new ScaledRect(50 - anchuraImagen / 2, 62 - alturaImagen / 2,
                                   anchuraImagen, alturaImagen);
    }

    void OnGUI()
    {
        if (GUI.Button(centrado, Libros, GUIStyle.none))
        {
            gameObject.SetActive(false);
        }
    }

}
