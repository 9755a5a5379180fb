using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Puts the phrase with the given id into this object's Text component in the current language.
/// </summary>
public class Traducir : MonoBehaviour
{
    public int id;
    Traduccion Traduccion;

    // Use this for initialization
    void Start()
    {
        // Needs the object named "IDIOMAS" carrying Traduccion; it persists across scenes from the
        // first one.
        Traduccion = GameObject.Find("IDIOMAS").GetComponent<Traduccion>();
        gameObject.GetComponent<Text>().text = Traduccion.CambioLenguaje(id);
    }

    // Update is called once per frame
    void Update()
    {
		// Refreshed every frame only in MenuPrincipal, so a language change there shows at once;
		// in other scenes the text is set once in Start.
		if (Application.loadedLevelName == "MenuPrincipal")
		{
			gameObject.GetComponent<Text>().text = Traduccion.CambioLenguaje(id);

		}
    }
}
