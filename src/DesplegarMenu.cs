/*
 * Slides UI items between a focus position and the desplegable position, driven by two shared
 * counters in General. EstadoDesplegador governs children of "Herramientas" and
 * EstadoDesplegadorAPPS governs children of "AppsCruzadas". The buttons named "Desplegable" and
 * "Apps" advance these counters in Pulsacion. Every other item reads its counter in FixedUpdate
 * and moves one step per physics tick.
 */
using UnityEngine;

public class DesplegarMenu : MonoBehaviour {

    private float velocidad;
    public GameObject focus;
    public GameObject desplegable;
    private RectTransform rec;
    private int estado;

    void Start()
    {
        // The step per FixedUpdate is 2% of the screen width, e.g. 21.6 pixels on a screen 1080
        // pixels wide.
        velocidad = Screen.width * 0.02f;
        rec = this.gameObject.GetComponent<RectTransform>();
    }
    
	public void Pulsacion()
    {
        if (this.gameObject.name == "Desplegable")
        {
            // The counter cycles 1, 2, 1, 2: from 0 the first press gives 1, and from 2 the
            // increment reaches 3, which resets to 1.
            General.EstadoDesplegador++;
            if (General.EstadoDesplegador >= 3)
            {
                General.EstadoDesplegador = 1;
            }
        }

        if (this.gameObject.name == "Apps")
        {
            General.EstadoDesplegadorAPPS++;
            if (General.EstadoDesplegadorAPPS >= 3)
            {
                General.EstadoDesplegadorAPPS = 1;
            }
        }

    }

    void FixedUpdate()
    {
        // The parent's name selects which counter governs this item, and the toggle buttons
        // themselves are never moved.
        if (this.gameObject.transform.parent.name == "Herramientas")
        {
            if (this.gameObject.name != "Desplegable")
            {
                // In state 1 the item moves toward focus while it sits at or below focus height.
                // In state 2 it moves toward desplegable while its y is not negative. MoveTowards
                // stops at the target and does not overshoot.
                if (rec.position.y <= focus.transform.position.y && General.EstadoDesplegador == 1)
                {
                    rec.position = Vector3.MoveTowards(rec.position, focus.transform.position, velocidad);
                }
                if (rec.position.y >= 0 && General.EstadoDesplegador == 2)
                {
                    rec.position = Vector3.MoveTowards(rec.position, desplegable.transform.position, velocidad);
                }
            }
        }

        if (this.gameObject.transform.parent.name == "AppsCruzadas")
        {
            if (this.gameObject.name != "Apps")
            {
                if (rec.position.y <= focus.transform.position.y && General.EstadoDesplegadorAPPS == 1)
                {
                    rec.position = Vector3.MoveTowards(rec.position, focus.transform.position, velocidad);
                }
                if (rec.position.y >= 0 && General.EstadoDesplegadorAPPS == 2)
                {
                    rec.position = Vector3.MoveTowards(rec.position, desplegable.transform.position, velocidad);
                }
            }
        }
    }

}
