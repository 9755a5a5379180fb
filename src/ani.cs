using UnityEngine;

public class ani : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// The clip Take 001 must exist on this object's Animation.
		GetComponent<Animation>().Play("Take 001");
	
	}
}
