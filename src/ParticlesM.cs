/*
 * Shows the muscle GameObjects whose label matches the static ParticlesM.nombre, hides the rest,
 * and checks again on every Update. This field is separate from Particles.nombre and
 * ParticlesS.nombre, so setting one leaves the others alone. Fifteen labels drive 25 objects: ten
 * labels toggle a numbered pair together, and five toggle a single object.
 */
using UnityEngine;

public class ParticlesM : MonoBehaviour
{
	/// <summary>
	/// All 25 references must be assigned in the Inspector, because Update dereferences each one
	/// every frame, whatever the value of nombre.
	/// </summary>
	public GameObject FaceMuscles1;
	public GameObject Chest;
	public GameObject Biceps1;
	public GameObject Biceps2;
	public GameObject Trapecious;
	public GameObject Obliques1;
	public GameObject Obliques2;
	public GameObject Abs1;
	public GameObject Triceps1;
	public GameObject Triceps2;
	public GameObject FlexorsExtensors1;
	public GameObject FlexorsExtensors2;
	public GameObject Deltoid1;
	public GameObject Deltoid2;
	public GameObject Lats1;
	public GameObject Lats2;
	public GameObject Hamstring1;
	public GameObject Hamstring2;
	public GameObject Quadriceps1;
	public GameObject Quadriceps2;
	public GameObject Shin1;
	public GameObject Shin2;
	public GameObject Claves1;
	public GameObject Claves2;
	public GameObject Gluteus1;

	/// <summary>
	/// Matched with ordinal string equality, so case and spacing count: "Face musclesP" works,
	/// while "Face MusclesP" hides everything. A null value also hides all 25.
	/// </summary>
	public static string nombre;

	void Update()
	{
		// Every branch sets both states, so the visible set always follows the current nombre.
		// Changing it from "BicepsP" to "ChestP" hides Biceps1 and Biceps2 and shows Chest within
		// a single Update.
		if (nombre == "Face musclesP")
		{
			FaceMuscles1.gameObject.SetActive (true);
		}
		else
		{
			FaceMuscles1.gameObject.SetActive (false);
		}

		if (nombre == "ChestP")
		{
			Chest.gameObject.SetActive (true);
		}
		else
		{
			Chest.gameObject.SetActive (false);
		}

		if (nombre == "BicepsP")
		{
			Biceps1.gameObject.SetActive (true);
			Biceps2.gameObject.SetActive (true);
		}
		else
		{
			Biceps1.gameObject.SetActive (false);
			Biceps2.gameObject.SetActive (false);
		}

		if (nombre == "TrapeciousP")
		{
			Trapecious.gameObject.SetActive (true);
		}
		else
		{
			Trapecious.gameObject.SetActive (false);
		}

		if (nombre == "ObliquesP")
		{
			Obliques1.gameObject.SetActive (true);
			Obliques2.gameObject.SetActive (true);
		}
		else
		{
			Obliques1.gameObject.SetActive (false);
			Obliques2.gameObject.SetActive (false);
		}

		if (nombre == "AbsP")
		{
			Abs1.gameObject.SetActive (true);
		}
		else
		{
			Abs1.gameObject.SetActive (false);
		}

		if (nombre == "TricepsP")
		{
			Triceps1.gameObject.SetActive (true);
			Triceps2.gameObject.SetActive (true);
		}
		else
		{
			Triceps1.gameObject.SetActive (false);
			Triceps2.gameObject.SetActive (false);
		}

		// The label contains spaces and "and", unlike the field names FlexorsExtensors1 and
		// FlexorsExtensors2 that it controls.
		if (nombre == "Flexors and ExtensorsP")
		{
			FlexorsExtensors1.gameObject.SetActive (true);
			FlexorsExtensors2.gameObject.SetActive (true);
		}
		else
		{
			FlexorsExtensors1.gameObject.SetActive (false);
			FlexorsExtensors2.gameObject.SetActive (false);
		}

		if (nombre == "DeltoidP")
		{
			Deltoid1.gameObject.SetActive (true);
			Deltoid2.gameObject.SetActive (true);
		}
		else
		{
			Deltoid1.gameObject.SetActive (false);
			Deltoid2.gameObject.SetActive (false);
		}

		if (nombre == "LatsP")
		{
			Lats1.gameObject.SetActive (true);
			Lats2.gameObject.SetActive (true);
		}
		else
		{
			Lats1.gameObject.SetActive (false);
			Lats2.gameObject.SetActive (false);
		}

		if (nombre == "HamstringP")
		{
			Hamstring1.gameObject.SetActive (true);
			Hamstring2.gameObject.SetActive (true);
		}
		else
		{
			Hamstring1.gameObject.SetActive (false);
			Hamstring2.gameObject.SetActive (false);
		}

		if (nombre == "QuadricepsP")
		{
			Quadriceps1.gameObject.SetActive (true);
			Quadriceps2.gameObject.SetActive (true);
		}
		else
		{
			Quadriceps1.gameObject.SetActive (false);
			Quadriceps2.gameObject.SetActive (false);
		}

		if (nombre == "ShinP")
		{
			Shin1.gameObject.SetActive (true);
			Shin2.gameObject.SetActive (true);
		}
		else
		{
			Shin1.gameObject.SetActive (false);
			Shin2.gameObject.SetActive (false);
		}

		if (nombre == "ClavesP")
		{
			Claves1.gameObject.SetActive (true);
			Claves2.gameObject.SetActive (true);
		}
		else
		{
			Claves1.gameObject.SetActive (false);
			Claves2.gameObject.SetActive (false);
		}

		// Only one gluteus object is toggled here, unlike the paired groups above.
		if (nombre == "GluteusP")
		{
			Gluteus1.gameObject.SetActive (true);
		}
		else
		{
			Gluteus1.gameObject.SetActive (false);
		}
	}

}
