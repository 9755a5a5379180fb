using UnityEngine;

public class ActivadorSonido : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Sound turns on every time this object loads.
		General.sonidoGeneral = true;
	}
}
