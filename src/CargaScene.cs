/*
 * Stores the current scene in General.NombreEscenaActual, except for "Instrucciones", and on click
 * reloads the stored scene through Fading.
 */
using UnityEngine;

public class CargaScene : MonoBehaviour {
	public string nombreEscena;
	private string nombreEscenaActual;

	void Start(){
		// Skipping "Instrucciones" keeps the earlier scene stored, so a click there returns to it.
		if (Application.loadedLevelName != "Instrucciones") {
			nombreEscenaActual = Application.loadedLevelName;
			General.NombreEscenaActual = nombreEscenaActual;
		}

	}

	void OnClick(){
		GameObject.Find ("Fading").GetComponent<Fading> ().LoadLevel (General.NombreEscenaActual);
	}
}
