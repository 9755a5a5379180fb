using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class CargaAsync : MonoBehaviour {
	public string Escena;
	Image textura;
	public Image ClassroomChapter1;
	public Image CloudKingdomChapter1;
	public Image CustomChapter1;
	public Image FirecityChapter1;
	public Image GreenlandChapter1;
	public Image StoneTownChapter1;
	public Image WatervilleChapter1;
	GameObject sonido;
	
	/// <summary>
	/// Runs as a coroutine. It removes the shared sound and then loads the scene whose name is in
	/// General.EscenaPulsada, the scene whose button was pressed.
	/// </summary>
	IEnumerator Start(){
		textura = gameObject.GetComponent<Image>();
		// Only the clone named "SonidoGeneral(Clone)" is found. The flag is cleared once it is
		// destroyed.
		sonido = GameObject.Find("SonidoGeneral(Clone)");
		Destroy (sonido);
		General.sonidoGeneral = false;
		Escena = General.EscenaPulsada;
		if (Escena == "ClassroomChapter1") {
			textura = ClassroomChapter1;
		}
		
		if (Escena == "CloudKingdomChapter1") {
			textura = CloudKingdomChapter1;
		}
		
		if (Escena == "CustomChapter1") {
			textura = CustomChapter1;
		}
		
		if (Escena == "FirecityChapter1") {
			textura = FirecityChapter1;
		}
		
		if (Escena == "GreenlandChapter1") {
			textura = GreenlandChapter1;
		}
		
		if (Escena == "StoneTownChapter1") {
			textura = StoneTownChapter1;
		}

		if (Escena == "WatervilleChapter1") {
			textura = WatervilleChapter1;
		}

		
		AsyncOperation async = Application.LoadLevelAsync (Escena);
		
		// Waits here until the scene has fully loaded.
		yield return async;
	}
}
