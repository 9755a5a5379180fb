/*
 * On click, and only while AnimationControlT1L1.estado is true, moves this object to Posicionador
 * and stores it as AnimationControlT1L1.ObjetoSeleccionado. It then plays a drink or eat animation
 * on Padre, chosen by the object's name.
 */
using UnityEngine;

public class ControlT1L1_firecity : MonoBehaviour
{
    
    public GameObject Posicionador;
    public GameObject Padre;

    // Use this for initialization
    void Start()
    {

    }

    void OnMouseDown()
    {
        if (AnimationControlT1L1.estado)
        {
            this.transform.position = Posicionador.transform.position;
            AnimationControlT1L1.ObjetoSeleccionado = this.gameObject;
            // Objects whose names are in neither list are still moved and selected, but they start
            // no animation.
            if (this.gameObject.name == "B coke" || this.gameObject.name == "B juice")
            {
                Padre.GetComponent<Animation>().Play("DrinkFireT1L1");
            }
            if(this.gameObject.name == "B pizza1" || this.gameObject.name == "B muffin" || this.gameObject.name == "B cake")
            {
                Padre.GetComponent<Animation>().Play("EatFireT1L1");
            }
        }
    }
}
