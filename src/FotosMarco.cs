/*
 * Holds the photo index that ImagenAnterior and ImagenSiguiente step through.
 */
using UnityEngine;
using UnityEngine.UI;

public class FotosMarco : MonoBehaviour {

	public int contador;


}
