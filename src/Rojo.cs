using UnityEngine;

public class Rojo : MonoBehaviour {
	public GameObject objeto;
	public GameObject desactivar;

/// <summary>
/// Both objects are set active; nothing is hidden by this click.
/// </summary>
void OnMouseDown(){
		objeto.SetActive (true);
		desactivar.SetActive (true);
	}
}
