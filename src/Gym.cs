/*
 * Coordinates four gym exercises that the Click scripts share through static fields. ejercicio
 * names the chosen exercise, ending marks that its intro has played, and tiempo and startTime time
 * it. When no exercise or return clip is playing, Update plays the chosen intro. Past a set clip
 * time, it re-enables the equipment and marks the intro done. desactivar and activar switch all
 * four equipment colliders together, so no new exercise can be picked while a clip is starting.
 */
using UnityEngine;

public class Gym : MonoBehaviour {

	/// <summary>
	/// Compared by the Click scripts and Update; null and "" both mean no exercise is chosen.
	/// </summary>
	public static string ejercicio = null;
	public static bool ending;
	public static float tiempo;
	public static float startTime;
	public static bool reinicioAnim;
	private bool finanim;

	public GameObject Saco;
	public GameObject Colchoneta;
	public GameObject Pesas;
	public GameObject Barra;
	public GameObject up;

	// Use this for initialization
	void Start(){
		// All exercise, intro and return clips run at half speed.
		gameObject.GetComponent<Animation>()["BackDominadas"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["BackFlexiones"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["BackBoxeo"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["BackPesas"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["Dominadas"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["Flexiones"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["Boxeo"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["Pesas"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["IntroFlexiones"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["IntroPesas"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["IntroDominadas"].speed = 0.5f;
		gameObject.GetComponent<Animation>()["IntroBoxeo"].speed = 0.5f;
	}

	void Update () {
		// The Click scripts zero tiempo on a click and after the 8 s timeout, which hides up.
		if (tiempo == 0) {
			up.SetActive (false);
		}
		// Colliders come back once any exercise clip has advanced past 0.02.
		if (GetComponent<Animation> () ["Dominadas"].time > 0.02f) {
			activar ();
		}
		if (GetComponent<Animation> () ["Flexiones"].time > 0.02f) {
			activar ();
		}
		if (GetComponent<Animation> () ["Boxeo"].time > 0.02f) {
			activar ();
		}
		if (GetComponent<Animation> () ["Pesas"].time > 0.02f) {
			activar ();
		}
		// Intro clips are not in this list, so the chosen intro keeps getting Play each frame
		// without rewinding until its threshold is passed.
		if (!gameObject.GetComponent<Animation> ().IsPlaying ("BackDominadas") 
			&& !gameObject.GetComponent<Animation> ().IsPlaying ("BackFlexiones")
			&& !gameObject.GetComponent<Animation> ().IsPlaying ("BackBoxeo")
			&& !gameObject.GetComponent<Animation> ().IsPlaying ("BackPesas")
			&& !gameObject.GetComponent<Animation> ().IsPlaying ("Dominadas") 
			&& !gameObject.GetComponent<Animation> ().IsPlaying ("Flexiones")
			&& !gameObject.GetComponent<Animation> ().IsPlaying ("Boxeo")
			&& !gameObject.GetComponent<Animation> ().IsPlaying ("Pesas")) {
			if (ejercicio == "flexiones" && !ending) {
				GetComponent<Animation> ().Play ("IntroFlexiones");
				// Each intro has its own threshold in clip time: 1.12, 0.95, 1.28 and 0.65.
				if (GetComponent<Animation> () ["IntroFlexiones"].time > 1.12f) {
					activar ();
					ending = true;
				}
			}
			if (ejercicio == "pesas" && !ending) {
				GetComponent<Animation> ().Play ("IntroPesas");
				if (GetComponent<Animation> () ["IntroPesas"].time > 0.950f) {
					activar ();
					ending = true;
				}
			}
			if (ejercicio == "dominadas" && !ending) {
				GetComponent<Animation> ().Play ("IntroDominadas");
				if (GetComponent<Animation> () ["IntroDominadas"].time > 1.28f) {
					activar ();
					ending = true;
				}
			}
			if (ejercicio == "boxeo" && !ending) {
				GetComponent<Animation> ().Play ("IntroBoxeo");
				if (GetComponent<Animation> () ["IntroBoxeo"].time > 0.650f) {
					activar ();
					ending = true;
				}
			}
		}
	}

	public void desactivar () {
		Saco.GetComponent<Collider> ().enabled = false;
		Barra.GetComponent<Collider> ().enabled = false;
		Colchoneta.GetComponent<Collider> ().enabled = false;
		Pesas.GetComponent<Collider> ().enabled = false;
	}

	public void activar () {
		up.SetActive (true);
		Saco.GetComponent<Collider> ().enabled = true;
		Barra.GetComponent<Collider> ().enabled = true;
		Colchoneta.GetComponent<Collider> ().enabled = true;
		Pesas.GetComponent<Collider> ().enabled = true;
	}
}
