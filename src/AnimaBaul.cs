/*
 * Clicking this object plays the chest's Baul Accion clip and the girl's Nina Andar walk. Once
 * that walk passes one second, UI is shown and fin hidden, once per click through quitar.
 */
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public class AnimaBaul : MonoBehaviour {

	public GameObject UI;
	public GameObject fin;
	public GameObject baulPadre;
	public GameObject nina;
	bool quitar;

	void Start () {
		baulPadre.GetComponent<Animation> () ["Baul"].speed = 0.2F;
		baulPadre.GetComponent<Animation> () ["Baul Accion"].speed = 0.5F;
	}
	

	void Update () {
		if (nina.GetComponent<Animation> () ["Nina Andar"].time > 1 && !quitar) {
		
				UI.SetActive(true);
				fin.SetActive(false);
				quitar = true;
			}


	}

	void OnMouseDown(){
		baulPadre.GetComponent<Animation> ().Play ("Baul Accion");
		nina.GetComponent<Animation> ().Play ("Nina Andar");
		quitar = false;
	}
}
