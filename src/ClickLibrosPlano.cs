/*
 * Deactivates its own GameObject when clicked, so it vanishes and no longer receives clicks.
 */
using UnityEngine;

public class ClickLibrosPlano : MonoBehaviour 
{
    void OnMouseDown()
    {
        gameObject.SetActive(false);
    }
}
