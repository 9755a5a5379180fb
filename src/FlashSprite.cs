using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Two-state image toggle. Each cambio call flips estado and shows sprite when it is true or
/// spriteOff when it is false. Start sets the off state.
/// </summary>
public class FlashSprite : MonoBehaviour
{

    private Image imagen;
    public Sprite sprite;
    public Sprite spriteOff;
    private bool estado = false;

    // Use this for initialization
    void Start()
    {
        imagen = this.gameObject.GetComponent<Image>();
        OFF();
        estado = false;
    }

    public void cambio()
    {
        // The first call after Start shows sprite, and the second returns to spriteOff.
        estado = !estado;
        if (estado == true)
        {
            ON();
        }
        else
        {
            OFF();
        }
    }


    private void ON()
    {
        imagen.sprite = sprite;
    }

    private void OFF()
    {
        imagen.sprite = spriteOff;
    }

}
