/*
 * Plays this object's animations at half speed. Take 002, if present, plays on start, and play
 * runs Take 001 with Take 002 queued after it.
 */
using UnityEngine;
using Vuforia;


public class PlayAnimationsBoa : MonoBehaviour {
  

	// Use this for initialization

	void Start () {

		anim = gameObject.GetComponent<Animation> ();
		anim["Take 001"].speed = 0.5f;

		if (anim ["Take 002"] != null) {
		
			anim["Take 002"].speed = 0.5f;
			anim.Play ("Take 002");

		}
	}


		
	public void play(){
			

			anim.Play ("Take 001");
		

		if (anim ["Take 002"] != null) {
			
			anim.PlayQueued ("Take 002");
		}
	}

	private Animation anim;

}
