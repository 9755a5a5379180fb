/*
 * Plays Nina Vista on click. Each frame the Nina Bucle loop is stopped while Vista or Andar is
 * playing and played again otherwise, so the loop resumes once either clip ends.
 */
using UnityEngine;

public class AnimaNina : MonoBehaviour {

	public GameObject nina;

	void Start () {
		
		nina.GetComponent<Animation> () ["Nina Bucle"].speed = 0.5F;
		nina.GetComponent<Animation> () ["Nina Vista"].speed = 0.5F;
		nina.GetComponent<Animation> () ["Nina Andar"].speed = 0.5F;
		
	}
	
	void OnMouseDown(){
		nina.GetComponent<Animation> ().Play ("Nina Vista");
	}

	void Update () {
		if (nina.GetComponent<Animation> ().IsPlaying ("Nina Vista")||nina.GetComponent<Animation> ().IsPlaying ("Nina Andar")) {
			nina.GetComponent<Animation>().Stop("Nina Bucle");
		} else {
			nina.GetComponent<Animation>().Play("Nina Bucle");
		}
	}
}
