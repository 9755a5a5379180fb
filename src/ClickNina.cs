/*
 * Plays "NinaAccion" on each click and flips a 0/1 counter; Update returns to the idle "Nina" clip
 * whenever the action clip is not playing.
 */
using UnityEngine;

public class ClickNina : MonoBehaviour
{
    public Texture2D[] textosNina;
    int numeroNina;
    GameObject abuelilla;
    ClickAbuela clickAbu;

    // Use this for initialization
    void Start()
    {
        // Needs an object named "Abuela" in the scene; if Find returns null, the GetComponent call
        // throws.
        abuelilla = GameObject.Find("Abuela");
        clickAbu = abuelilla.GetComponent<ClickAbuela>();
    }

    void OnMouseDown()
    {
        GetComponent<Animation>().Play("NinaAccion");

        if (numeroNina == 1)
            numeroNina = 0;
        else
            numeroNina = 1;
    }

    void Update()
    {
        if (GetComponent<Animation>().IsPlaying("NinaAccion") == false)
            GetComponent<Animation>().Play("Nina");
    }
}
