/*
 * Works the pull-up bar the same way as the punch bag. A click selects "dominadas" through Gym's
 * statics. Update ends the exercise after 8 s, and whether timed out or replaced, BackDominadas is
 * played.
 */
using UnityEngine;

public class ClickDominadas : MonoBehaviour {
	private float tiempo;
	private float startTime;
	private bool firstTime;
	private bool retorno;

	private Gym gym;

	// Use this for initialization
	void Start () {
		gym = GameObject.Find ("ST_T1L1").GetComponent<Gym> ();
	}

	void OnMouseDown () {
		gym.desactivar ();
		Gym.startTime = Time.time;
		Gym.tiempo = 0;
		firstTime = true;
		Gym.ejercicio = "dominadas";
		if (Gym.ending) {
			transform.parent.GetComponent<Animation> ().Play ("Dominadas");
		}
	}

	void Update(){
		if (Gym.ejercicio == "dominadas") {
			Gym.tiempo = Time.time- Gym.startTime;
			if (Gym.tiempo > 8) {
				retorno = true;
				Gym.reinicioAnim = true;
				Gym.tiempo = 0;
				tiempo = Time.time - startTime;
			}
		}
		if (Gym.ejercicio != "dominadas" && firstTime && !retorno) {
			transform.parent.GetComponent<Animation> ().Play ("BackDominadas");
			if (transform.parent.GetComponent<Animation> ().IsPlaying ("BackDominadas")) {
				Gym.ending = false;
				firstTime = false;
			}
		}
		// Play does not rewind a clip that is already playing, so calling it every frame lets
		// BackDominadas run to 1.25. Then Reposo plays and the shared state is cleared.
		if (retorno) {
			transform.parent.GetComponent<Animation> ().Play ("BackDominadas");
			if (transform.parent.GetComponent<Animation> () ["BackDominadas"].time >= 1.25f) {
				transform.parent.GetComponent<Animation> ().Play ("Reposo");
				retorno = false;
				Gym.ejercicio = "";
				Gym.ending = false;
				firstTime = false;
			}
		}
	}
}
