using UnityEngine;

public class ActivarAnimator : MonoBehaviour
{

	private Animator animator;
	/// <summary>
	/// Hidden unless the Animator's base layer is in the "Pausa" state.
	/// </summary>
	public GameObject Activador;

	// Use this for initialization
	void Start ()
	{
		animator = GetComponent<Animator> ();
	}

	/// <summary>
	/// Sets "num" to 1. Nothing here sets it back, so later clicks change nothing.
	/// </summary>
	void OnClick ()
	{

		/*
		 * Funcion de animator, que en este caso cambia el valor num a 1
		 */

		animator.SetInteger ("num", 1);
	}

	// Update is called once per frame
	void Update ()
	{

		
		// Checked every frame, so Activador follows the state as soon as it changes.
		if (animator.GetCurrentAnimatorStateInfo (0).IsName ("Pausa")) {

			Activador.SetActive (true);
				
		} else {
			Activador.SetActive (false);		
		}
	}
}
