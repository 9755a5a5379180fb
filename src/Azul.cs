/*
 * Clicking this object shows Primero and hides Segundo.
 */
using UnityEngine;

public class Azul : MonoBehaviour {
	public GameObject Primero;
	public GameObject Segundo;


	void OnMouseDown(){
		Primero.SetActive (true);
		Segundo.SetActive (false);
	}
}
