/*
 * Switches between the Instrucciones scene and the scene it was opened from. The origin scene's
 * name is stored in General.NombreEscenaActual so that the return click can load it through
 * Fading.
 */
using UnityEngine;

public class CargaInstrucciones : MonoBehaviour {
	public string nombreEscena;
	private string nombreEscenaActual;
	// Use this for initialization
	void Start () {
		if (Application.loadedLevelName != "Instrucciones") {
			nombreEscenaActual = Application.loadedLevelName;
		}

	}


	public void OnClick(){
		if (Application.loadedLevelName != "Instrucciones") {
			General.NombreEscenaActual=nombreEscenaActual;
			GameObject.Find ("Fading").GetComponent<Fading> ().LoadLevel ("Instrucciones");
		} else {
			GameObject.Find ("Fading").GetComponent<Fading> ().LoadLevel (General.NombreEscenaActual);
		}
	}
}
