/*
 * Plays "LibrosAccion" when clicked and, on any frame that clip is not playing, falls back to the
 * idle "Libros" clip.
 */
using UnityEngine;

public class ClickLibros : MonoBehaviour 
{
    bool pulsado;

    void OnMouseDown()
    {
        GetComponent<Animation>().Play("LibrosAccion");
    }

    void Update()
    {
        if (GetComponent<Animation>().IsPlaying("LibrosAccion") == false)
        {
            GetComponent<Animation>().Play("Libros");
        }
    }
}
