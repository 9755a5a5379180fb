/*
 * Handles the push-up mat like the other equipment. The click disables every equipment collider
 * and selects "flexiones", and Gym.Update plays the intro while Gym.ending is false. Update here
 * ends the exercise after 8 s.
 */
using UnityEngine;

public class ClickFlexiones : MonoBehaviour {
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
		Gym.ejercicio = "flexiones";
		if (Gym.ending) {
			transform.parent.GetComponent<Animation> ().Play ("Flexiones");
		}
	}

	void Update(){
		if (Gym.ejercicio == "flexiones") {
			Gym.tiempo = Time.time- Gym.startTime;
			if (Gym.tiempo > 8) {
				retorno = true;
				Gym.reinicioAnim = true;
				Gym.tiempo = 0;
				tiempo = Time.time - startTime;
			}
		}
		// Runs once per click when another exercise takes over: firstTime is cleared as soon as
		// BackFlexiones is playing.
		if (Gym.ejercicio != "flexiones" && firstTime && !retorno) {
			transform.parent.GetComponent<Animation> ().Play ("BackFlexiones");
			if (transform.parent.GetComponent<Animation> ().IsPlaying ("BackFlexiones")) {
				Gym.ending = false;
				firstTime = false;
			}
		}
		if (retorno) {
			transform.parent.GetComponent<Animation> ().Play ("BackFlexiones");
			// The return is done at clip time 1.5. Emptying Gym.ejercicio and clearing ending lets
			// Gym play an intro on the next click.
			if (transform.parent.GetComponent<Animation> () ["BackFlexiones"].time >= 1.5f) {
				transform.parent.GetComponent<Animation> ().Play ("Reposo");
				retorno = false;
				Gym.ejercicio = "";
				Gym.ending = false;
				firstTime = false;
			}
		}
	}
}
