using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Slides a viewer panel toward focus or focus2 and swaps its icon between menos and mas, driven by
/// General.EstadoVisor. The "Desplegable" button cycles that counter between 1 and 2.
/// </summary>
public class DesplegarVisor : MonoBehaviour {

    private float velocidad;
    public Sprite mas;
    public Sprite menos;
    public GameObject focus;
    public GameObject focus2;
    private RectTransform rec;
    private Image image;
    private int estado;

    void Start()
    {
        // Starting at 2 means the panel first heads toward focus2 with the mas sprite, and the
        // first press switches to state 1.
        General.EstadoVisor = 2;
        // The step per physics tick is 2% of the screen width.
        velocidad = Screen.width * 0.02f;
        rec = this.gameObject.GetComponent<RectTransform>();
        image = this.gameObject.GetComponent<Image>();
    }
    
	public void Pulsacion()
    {
        if (this.gameObject.name == "Desplegable")
        {
            General.EstadoVisor++;
            if (General.EstadoVisor >= 3)
            {
                General.EstadoVisor = 1;
            }
        }
    }

    void FixedUpdate()
    {

        {
            // The sprite is assigned inside each moving branch, so the icon changes only on ticks
            // where that branch's condition holds.
            if (rec.position.y >= focus.transform.position.z && General.EstadoVisor == 1)
            {
                image.sprite = menos;
                rec.position = Vector3.MoveTowards(rec.position, focus.transform.position, velocidad);
            }
            if (rec.position.y >= 0 && General.EstadoVisor == 2)
            {
                image.sprite = mas;
                rec.position = Vector3.MoveTowards(rec.position, focus2.transform.position, velocidad);
            }
        }
    }

}
