/*
 * Shows the pair or single object of bone GameObjects whose label matches the static string
 * nombre, hides all others, and checks again on every Update. nombre is public static, so whatever
 * assigns Particles.nombre drives every instance. ParticlesM and ParticlesS keep their own
 * separate nombre fields. Each label is distinct, so at most one group is active at a time.
 */
using UnityEngine;

public class Particles : MonoBehaviour
{
	/// <summary>
	/// All of these must be assigned in the Inspector. Update dereferences each of the 22 every
	/// frame, and an unassigned one throws there and skips the checks after it.
	/// </summary>
	public GameObject cranium;
	public GameObject column1;
	public GameObject column2;
	public GameObject feet1;
	public GameObject feet2;
	public GameObject hand1;
	public GameObject hand2;
	public GameObject pelvis;
	public GameObject tibia1;
	public GameObject tibia2;
	public GameObject femur1;
	public GameObject femur2;
	public GameObject ulna1;
	public GameObject ulna2;
	public GameObject humerous1;
	public GameObject humerous2;
	public GameObject patella1;
	public GameObject patella2;
	public GameObject clavicle1;
	public GameObject clavicle2;
	public GameObject ribs1;
	public GameObject ribs2;

	/// <summary>
	/// Exact, case-sensitive label ending in P; null or any unmatched value hides all 22 objects.
	/// Example: "FemurP" activates femur1 and femur2 and deactivates the other 20.
	/// </summary>
	public static string nombre;

	void Update()
	{
		// Each block writes both states every frame, so clearing or changing nombre hides the
		// previous group on the next Update without any separate reset.
		if (nombre == "CraniumP")
		{
			cranium.gameObject.SetActive (true);
		}
		else
		{
			cranium.gameObject.SetActive (false);
		}

		if (nombre == "Column VertebraeP")
		{
			column1.gameObject.SetActive (true);
			column2.gameObject.SetActive (true);
		}
		else
		{
			column1.gameObject.SetActive (false);
			column2.gameObject.SetActive (false);
		}

		if (nombre == "Feet BonesP")
		{
			feet1.gameObject.SetActive (true);
			feet2.gameObject.SetActive (true);
		}
		else
		{
			feet1.gameObject.SetActive (false);
			feet2.gameObject.SetActive (false);
		}

		if (nombre == "Hand BonesP")
		{
			hand1.gameObject.SetActive (true);
			hand2.gameObject.SetActive (true);
		}
		else
		{
			hand1.gameObject.SetActive (false);
			hand2.gameObject.SetActive (false);
		}

		if (nombre == "PelvisP")
		{
			pelvis.gameObject.SetActive (true);
		}
		else
		{
			pelvis.gameObject.SetActive (false);
		}

		if (nombre == "Tibia and FibulaP")
		{
			tibia1.gameObject.SetActive (true);
			tibia2.gameObject.SetActive (true);
		}
		else
		{
			tibia1.gameObject.SetActive (false);
			tibia2.gameObject.SetActive (false);
		}

		if (nombre == "FemurP")
		{
			femur1.gameObject.SetActive (true);
			femur2.gameObject.SetActive (true);
		}
		else
		{
			femur1.gameObject.SetActive (false);
			femur2.gameObject.SetActive (false);
		}

		if (nombre == "Ulna and RadiusP")
		{
			ulna1.gameObject.SetActive (true);
			ulna2.gameObject.SetActive (true);
		}
		else
		{
			ulna1.gameObject.SetActive (false);
			ulna2.gameObject.SetActive (false);
		}

		if (nombre == "HumerousP")
		{
			humerous1.gameObject.SetActive (true);
			humerous2.gameObject.SetActive (true);
		}
		else
		{
			humerous1.gameObject.SetActive (false);
			humerous2.gameObject.SetActive (false);
		}

		if (nombre == "PatellaP")
		{
			patella1.gameObject.SetActive (true);
			patella2.gameObject.SetActive (true);
		}
		else
		{
			patella1.gameObject.SetActive (false);
			patella2.gameObject.SetActive (false);
		}

		if (nombre == "ClavicleP")
		{
			clavicle1.gameObject.SetActive (true);
			clavicle2.gameObject.SetActive (true);
		}
		else
		{
			clavicle1.gameObject.SetActive (false);
			clavicle2.gameObject.SetActive (false);
		}

		if (nombre == "RibsP")
		{
			ribs1.gameObject.SetActive (true);
			ribs2.gameObject.SetActive (true);
		}
		else
		{
			ribs1.gameObject.SetActive (false);
			ribs2.gameObject.SetActive (false);
		}
	}

}
