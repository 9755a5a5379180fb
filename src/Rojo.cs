using UnityEngine;

public class Rojo : MonoBehaviour {
	public GameObject objeto;
	public GameObject desactivar;

/// <summary>
/// Shows objeto and hides desactivar.
/// </summary>
void OnMouseDown(){
		objeto.SetActive (true);
		desactivar.SetActive (false);
	}
}
