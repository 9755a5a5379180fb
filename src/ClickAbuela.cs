/*
 * Plays "AbuelaAccion" on each click and otherwise keeps the idle "Abuela" clip running, flipping
 * a 0/1 counter and raising guiAbu on every click.
 */
using UnityEngine;

public class ClickAbuela : MonoBehaviour 
{
    public Texture2D[] textosAbu;
    public bool guiAbu;
    /// <summary>
    /// Static, so every instance shares one value for the whole run.
    /// </summary>
    static int numeroAbu = 0;
    GameObject nina;

	// Use this for initialization
	void Start () 
    {
       nina = GameObject.Find("Nina");
	}

    void OnMouseDown()
    {
        GetComponent<Animation>().Play("AbuelaAccion");

        if (numeroAbu == 1)
            numeroAbu = 0;
        else
            numeroAbu = 1;

        guiAbu = true;
    }

    void Update()
    {
        if(GetComponent<Animation>().IsPlaying("AbuelaAccion")==false)
            GetComponent<Animation>().Play("Abuela");
    }
}
