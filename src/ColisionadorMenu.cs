/*
 * Halves or doubles the object's local scale, so Encoger followed by Crecer restores the start,
 * e.g. 1 to 0.5 and back to 1.
 */
using UnityEngine;

public class ColisionadorMenu : MonoBehaviour
{

    public void Encoger()
    {
        this.gameObject.transform.localScale = this.gameObject.transform.localScale / 2;
    }

    public void Crecer()
    {
        this.gameObject.transform.localScale = this.gameObject.transform.localScale * 2;

    }

}
