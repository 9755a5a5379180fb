/*
 * Drives the punch-bag exercise through Gym's static state. A click disables all equipment
 * colliders, restarts Gym's timer and selects "boxeo". It plays Boxeo directly only once Gym has
 * finished the intro (Gym.ending). Update times the exercise out after 8 s, syncs particles to the
 * Boxeo clip and plays BackBoxeo to return.
 */
using UnityEngine;

public class ClickBoxeo : MonoBehaviour {
	private float tiempo;
	private float startTime;
	private bool firstTime;
	private bool retorno;

	public GameObject particulas1;
	public GameObject particulas2;

	private Gym gym;

	void Start () {
		GetComponent<Animation> () ["GolpeSaco"].speed = 0.5f;
		gym = GameObject.Find ("ST_T1L1").GetComponent<Gym> ();
	}

	void OnMouseDown () {
		gym.desactivar ();
		Gym.startTime = Time.time;
		Gym.tiempo = 0;
		firstTime = true;
		Gym.ejercicio = "boxeo";
		if (Gym.ending) {
			transform.parent.GetComponent<Animation> ().Play ("Boxeo");
		}
	}

	void Update () {
		if (Gym.ejercicio == "boxeo") {
			Gym.tiempo = Time.time - Gym.startTime;
			if (Gym.tiempo > 8) {
				retorno = true;
				Gym.reinicioAnim = true;
				Gym.tiempo = 0;
				tiempo = Time.time - startTime;
			}
		}

		// Hits follow Boxeo clip time: at 0.07 the bag's default clip and particulas1 start, at
		// 0.18 particulas2, and at 0.3 both are hidden.
		if (transform.parent.GetComponent<Animation> () ["Boxeo"].time >= 0.07f) {
			GetComponent<Animation> ().Play ();
			if (particulas1 != null) {
				particulas1.SetActive (true);
			}
		}

		if (transform.parent.GetComponent<Animation> () ["Boxeo"].time >= 0.18f) {
			if (particulas2 != null) {
				particulas2.SetActive (true);
			}
		}

		if (transform.parent.GetComponent<Animation> () ["Boxeo"].time >= 0.3f) {
			if (particulas1 != null && particulas2 != null) {
				particulas1.SetActive (false);
				particulas2.SetActive (false);
			}
		}

		// Another exercise was picked: the way back is played once, then firstTime is cleared.
		if (Gym.ejercicio != "boxeo" && firstTime && !retorno) {
			transform.parent.GetComponent<Animation> ().Play ("BackBoxeo");
			if (transform.parent.GetComponent<Animation> ().IsPlaying ("BackBoxeo")) {
				Gym.ending = false;
				firstTime = false;
			}
		}
		if (retorno) {
			transform.parent.GetComponent<Animation> ().Play ("BackBoxeo");
			if (transform.parent.GetComponent<Animation> () ["BackBoxeo"].time >= 0.38f) {
				transform.parent.GetComponent<Animation> ().Play ("Reposo");
				retorno = false;
				Gym.ejercicio = "";
				Gym.ending = false;
				firstTime = false;
			}
		}
	}
}
