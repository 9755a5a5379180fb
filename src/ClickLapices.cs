/*
 * Plays "LapicesAccion" when clicked and, on any frame it is not playing, restarts the idle
 * "Lapices" clip.
 */
using UnityEngine;

public class ClickLapices : MonoBehaviour 
{
    void OnMouseDown()
    {
        GetComponent<Animation>().Play("LapicesAccion");
    }

    void Update()
    {
        if (GetComponent<Animation>().IsPlaying("LapicesAccion") == false)
            GetComponent<Animation>().Play("Lapices");
    }

}
