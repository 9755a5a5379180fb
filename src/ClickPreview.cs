/*
 * Shows the preview object when this object is clicked.
 */
using UnityEngine;

public class ClickPreview : MonoBehaviour {

	public GameObject preview;

	void OnClick(){
		preview.SetActive (true);
	}
}
