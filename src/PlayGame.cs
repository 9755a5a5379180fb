/*
 * Starts a sequence round when clicked. It plays the button press at double speed and turns the
 * button light off. When the clip ends, it calls Secuencia.Reinicio and disables its own collider
 * until Secuencia.PlayButton enables it again.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayGame : MonoBehaviour {
	

	Secuencia secuen;
	Image sprite;
	bool play;
	public GameObject secuency;
	public static bool pulsado;
	void Start () {
		secuen = secuency.GetComponent<Secuencia> ();
	}

	public GameObject mensaje;

	void OnMouseDown () {
		pulsado = true;
		GetComponent<Animation> () ["ButtonAnimation"].speed = 2;
		GetComponent<Animation> ().Play ("ButtonAnimation");
		play = true;
		Secuencia.activacionColor = false;
	}

	void Update () {
		if (!GetComponent<Animation>().IsPlaying ("ButtonAnimation") && play) {
			secuen.Reinicio ();
			GetComponent<Collider>().enabled = false;
			play = false;
		}
	}
}
