/*
 * Plays "OvillosAccion" when clicked and, on any frame it is not playing, restarts the idle
 * "Ovillos" clip.
 */
using UnityEngine;

public class ClickOvillos : MonoBehaviour 
{
	void OnMouseDown () 
	{
        GetComponent<Animation>().Play("OvillosAccion");
	}

    void Update()  
    {
        if (GetComponent<Animation>().IsPlaying("OvillosAccion") == false)
            GetComponent<Animation>().Play("Ovillos");
    }
}
