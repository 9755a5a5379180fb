/*
 * Activates the body-region GameObjects whose label matches the static ParticlesS.nombre and
 * deactivates the others on every Update; null or an unmatched value hides all eleven. This nombre
 * is independent of the fields with the same name in Particles and ParticlesM.
 */
using UnityEngine;

public class ParticlesS : MonoBehaviour
{
	public GameObject torso;
	public GameObject arm1;
	public GameObject arm2;
	public GameObject hand;
	public GameObject hand2;
	public GameObject back;
	public GameObject leg;
	public GameObject leg2;
	public GameObject feet;
	public GameObject bottom;
	public GameObject head;

	/// <summary>
	/// Eight labels are recognised. ArmP, HandP and LegP each toggle two objects, and the rest
	/// toggle one. Example: "HandP" shows hand and hand2.
	/// </summary>
	public static string nombre;

	void Update()
	{
		if (nombre == "TorsoP")
		{
			torso.gameObject.SetActive (true);
		}
		else
		{
			torso.gameObject.SetActive (false);
		}

		if (nombre == "ArmP")
		{
			arm1.gameObject.SetActive(true);
			arm2.gameObject.SetActive(true);
		}
		else
		{
			arm1.gameObject.SetActive(false);
			arm2.gameObject.SetActive(false);
		}

		if (nombre == "HandP")
		{
			hand.gameObject.SetActive(true);
			hand2.gameObject.SetActive(true);
		}
		else
		{
			hand.gameObject.SetActive(false);
			hand2.gameObject.SetActive(false);
		}

		if (nombre == "BackP")
		{
			back.gameObject.SetActive(true);
		}
		else
		{
			back.gameObject.SetActive(false);
		}

		if (nombre == "LegP")
		{
			leg.gameObject.SetActive(true);
			leg2.gameObject.SetActive(true);
		}
		else
		{
			leg.gameObject.SetActive(false);
			leg2.gameObject.SetActive(false);
		}

		if (nombre == "FeetP")
		{
			feet.gameObject.SetActive(true);
		}
		else
		{
			feet.gameObject.SetActive(false);
		}

		if (nombre == "BottomP")
		{
			bottom.gameObject.SetActive(true);
		}
		else
		{
			bottom.gameObject.SetActive(false);
		}

		if (nombre == "HeadP")
		{
			head.gameObject.SetActive(true);
		}
		else
		{
			head.gameObject.SetActive(false);
		}
	}
}
