/*
 * Shows texturaLibros as a screen-centred button once the collider is clicked, and hides it again
 * when that button is pressed.
 */
using UnityEngine;

public class ClickColliderLibros : MonoBehaviour 
{
    public GameObject Libros;
    public Texture2D texturaLibros;
    bool guiLibros = false;

    void OnMouseDown()
    {
        guiLibros = true;
    }

    void OnGUI()
    {
        if (guiLibros == true)
        {
            // Square of side 0.6 × alto centred on screen; at 1920×1080 that is 648 px, with left
            // 636 and top 216.
            if (GUI.Button(new Rect(General.ancho / 2 - General.alto * 0.30f, General.alto / 2 - General.alto * 0.30f, General.alto * 0.60f, General.alto * 0.60f), texturaLibros, GUIStyle.none))
            {
                guiLibros = false;
            }
        }
    }
    
}
