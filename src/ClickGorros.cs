/*
 * Plays "GorrosAccion" when clicked and, on any frame it is not playing, restarts the idle
 * "Gorros" clip.
 */
using UnityEngine;

public class ClickGorros : MonoBehaviour 
{
    void OnMouseDown()
    {
        GetComponent<Animation>().Play("GorrosAccion");
    }

    void Update()
    {
        if (GetComponent<Animation>().IsPlaying("GorrosAccion") == false)
            GetComponent<Animation>().Play("Gorros");
    }
}
