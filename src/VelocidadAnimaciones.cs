/*
 * Plays nine Accion clips and a Nina Reposo idle clip at half speed on one Animation component.
 * Each frame the idle clip is stopped while any of the nine plays, and resumed once none does.
 */
using UnityEngine;

public class VelocidadAnimaciones : MonoBehaviour {


	/// <summary>
	/// Each name must exist on this component; a missing name gives a null state and setting speed
	/// throws.
	/// </summary>
	void Start () {
		GetComponent<Animation> () ["Lazo Accion"].speed = 0.5F;
		GetComponent<Animation> () ["Palmera Accion"].speed = 0.5F;
		GetComponent<Animation> () ["Cremallera Accion"].speed = 0.5F;
		GetComponent<Animation> () ["Arbusto1 Accion"].speed = 0.5F;
		GetComponent<Animation> () ["Arbusto2 Accion"].speed = 0.5F;
		GetComponent<Animation> () ["Hierba1 Accion"].speed = 0.5F;
		GetComponent<Animation> () ["Hierba2 Accion"].speed = 0.5F;
		GetComponent<Animation> () ["Boton1 Accion"].speed = 0.5F;
		GetComponent<Animation> () ["Boton2 Accion"].speed = 0.5F;
		GetComponent<Animation> () ["Nina Reposo"].speed = 0.5F;
	}

	void Update () {
		if (GetComponent<Animation> ().IsPlaying ("Lazo Accion") ||
			GetComponent<Animation> ().IsPlaying ("Palmera Accion") ||
			GetComponent<Animation> ().IsPlaying ("Cremallera Accion") ||
			GetComponent<Animation> ().IsPlaying ("Arbusto1 Accion") ||
			GetComponent<Animation> ().IsPlaying ("Arbusto2 Accion") ||
			GetComponent<Animation> ().IsPlaying ("Hierba1 Accion") ||
			GetComponent<Animation> ().IsPlaying ("Hierba2 Accion") ||
			GetComponent<Animation> ().IsPlaying ("Boton1 Accion") ||
			GetComponent<Animation> ().IsPlaying ("Boton2 Accion")
		    ) {
			GetComponent<Animation>().Stop("Nina Reposo");
		} else {
			// Calling Play every idle frame does not rewind Nina Reposo if it is already playing.
			GetComponent<Animation>().Play("Nina Reposo");
		}
	}
}
