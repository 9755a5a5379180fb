/*
 * Hides the preview object when this object is clicked.
 */
using UnityEngine;

public class CerrarPreview : MonoBehaviour {

	public GameObject preview;

	void OnClick(){
		preview.SetActive (false);
	}
}
