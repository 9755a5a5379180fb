/*
 * Handles the weights like the other equipment. A click disables all equipment colliders and
 * selects "pesas". Update times it out after 8 s, and BackPesas is played on timeout or when
 * another exercise is chosen.
 */
using UnityEngine;

public class ClickPesas : MonoBehaviour {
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
		Gym.ejercicio = "pesas";
		if (Gym.ending) {
			transform.parent.GetComponent<Animation> ().Play ("Pesas");
		}
	}

	void Update(){
		if (Gym.ejercicio == "pesas") {
			Gym.tiempo = Time.time- Gym.startTime;
			if (Gym.tiempo > 8) {
				retorno = true;
				Gym.reinicioAnim = true;
				Gym.tiempo = 0;
				tiempo = Time.time - startTime;
			}
		}
		if (Gym.ejercicio != "pesas" && firstTime && !retorno) {
			transform.parent.GetComponent<Animation> ().Play ("BackPesas");
			if (transform.parent.GetComponent<Animation> ().IsPlaying ("BackPesas")) {
				Gym.ending = false;
				firstTime = false;
			}
		}
		if (retorno) {
			transform.parent.GetComponent<Animation> ().Play ("BackPesas");
			// The return ends at BackPesas time 1.2. Reposo plays and Gym.ending is cleared, so
			// the next click goes through the intro again.
			if (transform.parent.GetComponent<Animation> () ["BackPesas"].time >= 1.2f) {
				transform.parent.GetComponent<Animation> ().Play ("Reposo");
				retorno = false;
				Gym.ejercicio = "";
				Gym.ending = false;
				firstTime = false;
			}
		}
	}
}
