/*
 * Clicking this object loads the scene named Greenland1.
 */
using UnityEngine;

public class click1 : MonoBehaviour {

	void OnMouseDown(){
		Application.LoadLevel ("Greenland1");
	}
}
