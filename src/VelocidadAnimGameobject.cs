/*
 * Sets this object's Animator playback speed to velocidad once at start.
 */
using UnityEngine;

public class VelocidadAnimGameobject : MonoBehaviour {

	public float velocidad;
	private Animator anim;

	void Start () {
		anim = gameObject.GetComponent<Animator> ();
		anim.speed = velocidad;
	}

}
