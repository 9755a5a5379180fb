/*
 * Sets the four CrecimientoPlanta clips on this object's Animation component to half speed at
 * start; Update does nothing.
 */
using UnityEngine;

public class VelocidadAnimacionesPlanta : MonoBehaviour {
	

	void Start () {
		GetComponent<Animation> () ["CrecimientoPlanta1"].speed = 0.5F;
		GetComponent<Animation> () ["CrecimientoPlanta2"].speed = 0.5F;
		GetComponent<Animation> () ["CrecimientoPlanta3"].speed = 0.5F;
		GetComponent<Animation> () ["CrecimientoPlanta4"].speed = 0.5F;
	}

	// Update is called once per frame
	void Update () {
	}
}
