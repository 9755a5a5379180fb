/*
 * On click, opens a fixed web address if this object is named "Chrom", otherwise loads
 * NombreEscena.
 */
using UnityEngine;

public class CargaEscena : MonoBehaviour {

	public string NombreEscena;


	void OnClick(){
		if (gameObject.name == "Chrom") {
			Application.OpenURL("http://www.colorworld.example");
		} else {
		Application.LoadLevel (NombreEscena);
		}
	}
}
