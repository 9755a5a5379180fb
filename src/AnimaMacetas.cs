/*
 * Plays the Macetas clip at half speed on macetaPadre when this object is clicked.
 */
using UnityEngine;

public class AnimaMacetas : MonoBehaviour {

	public GameObject macetaPadre;

	void Start () {

		macetaPadre.GetComponent<Animation> () ["Macetas"].speed = 0.5F;
	
	}
	
	void OnMouseDown(){
		 macetaPadre.GetComponent<Animation>().Play("Macetas");
	}
}
