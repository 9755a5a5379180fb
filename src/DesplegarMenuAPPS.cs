/*
 * Single-counter form of the sliding menu. The "Desplegable" button cycles
 * General.EstadoDesplegadorAPPS between 1 and 2. Every other item moves each physics tick, toward
 * focus in state 1 or toward padre in state 2, by 2% of the screen width per step.
 */
using UnityEngine;

public class DesplegarMenuAPPS : MonoBehaviour {

    private float velocidad;
    public GameObject focus;
    public GameObject padre;
    private RectTransform rec;
    private int estado;

    void Start()
    {
        velocidad = Screen.width * 0.02f;
        rec = this.gameObject.GetComponent<RectTransform>();
    }
    
	public void Pulsacion()
    {
        if (this.gameObject.name == "Desplegable")
        {
            // This counter is shared with DesplegarMenu, whose "Apps" button and "AppsCruzadas"
            // items use it too, so a press here also moves those items.
            General.EstadoDesplegadorAPPS++;
            if (General.EstadoDesplegadorAPPS >= 3)
            {
                General.EstadoDesplegadorAPPS = 1;
            }
        }

    }

    void FixedUpdate()
    {
        if (this.gameObject.name != "Desplegable")
        {
            if (rec.position.y <= focus.transform.position.y && General.EstadoDesplegadorAPPS == 1)
            {
                rec.position = Vector3.MoveTowards(rec.position, focus.transform.position, velocidad);
            }
            if (rec.position.y >= 0 && General.EstadoDesplegadorAPPS == 2)
            {
                rec.position = Vector3.MoveTowards(rec.position, padre.transform.position, velocidad);
            }
        }
    }

}
