using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Mute toggle that keeps General.mute, the button sprite and the AudioListener in step. Start only
/// sets the sprite from the stored flag, and Click flips all three.
/// </summary>
public class MuteGeneral : MonoBehaviour
{

    private Image imagen;
    public Sprite sprite;
    public Sprite spriteOff;



    // Use this for initialization
    void Start()
    {

        imagen = this.gameObject.GetComponent<Image>();

        if(General.mute)
        {
            imagen.sprite = spriteOff;
        }else
        {
            imagen.sprite = sprite;
        }

    }

    public void Click()
    {
        if(General.mute)
        {
            imagen.sprite = sprite;
            General.mute = false;

            AudioListener.pause = false;
            AudioListener.volume = 1f;
         
        }
        else
        {
            imagen.sprite = spriteOff;
            General.mute = true;

            // Muting sets both pause and volume to silence audio. Unmuting clears the pause and
            // sets the volume back to 1.
            AudioListener.pause = true;
            AudioListener.volume = 0f;
        }
    }


}
