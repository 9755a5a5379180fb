using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fills the splash bar over two seconds, then fades into the main menu.
/// </summary>
public class BarraSplash : MonoBehaviour
{

    private Image imagen;
    string[] fileLines;
    protected FileInfo theSourceFile = null;
    protected StreamReader reader = null;
    private string text = " ";

    // Use this for initialization
    void Start()
    {
        imagen = this.gameObject.GetComponent<Image>();
        imagen.fillAmount = 0;

    }

    // Update is called once per frame
    void Update()
    {
        imagen.fillAmount += Time.deltaTime / 2;
        // Exact equality still works because fillAmount is clamped to 1; disabling this script
        // then stops Update, so LoadLevel is called only once.
        if (imagen.fillAmount == 1)
        {
            GameObject.Find("Fading").GetComponent<Fading>().LoadLevel("MenuPrincipal");
            this.enabled = false;
        }
    }
}
