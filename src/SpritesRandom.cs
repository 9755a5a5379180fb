/*
 * Deals one of five fixed name layouts onto six icon Images and restarts the plant growth
 * sequence. The public static cargar flag acts as a request: Start sets it. On the next Update
 * that sees it set, the class plays CrecimientoPlanta1 on padre, resets contadorPlanta to 1, picks
 * a layout, renames the icons and clears the flag. Any code that sets cargar to true triggers a
 * fresh deal.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpritesRandom : MonoBehaviour
{
	int numeroEjecucion;
	/// <summary>
	/// Shared with Iconomalbien, which increments it on each counted click; 1 means no counted icon
	/// has been clicked since the last deal.
	/// </summary>
	public static int contadorPlanta=1;
	public static bool cargar;
    public GameObject padre;
	public GameObject icono1;
	public GameObject icono2;
	public GameObject icono3;
	public GameObject icono4;
	public GameObject icono5;
	public GameObject icono6;

	Image sprite1;
	Image sprite2;
	Image sprite3;
	Image sprite4;
	Image sprite5;
	Image sprite6;

	void Start ()
	{
		cargar = true;
	}

	void Update ()
	{
		if (cargar) 
		{
			padre.GetComponent<Animation> ().Play ("CrecimientoPlanta1");
			contadorPlanta = 1;
			// Integer Random.Range excludes the maximum, so this yields 1 to 5, one value for each
			// layout block below.
			numeroEjecucion = Random.Range (1, 6);
			sprite1 = icono1.gameObject.GetComponent<Image> ();
			sprite2 = icono2.gameObject.GetComponent<Image> ();
			sprite3 = icono3.gameObject.GetComponent<Image> ();
			sprite4 = icono4.gameObject.GetComponent<Image> ();
			sprite5 = icono5.gameObject.GetComponent<Image> ();
			sprite6 = icono6.gameObject.GetComponent<Image> ();
			if (numeroEjecucion == 1) 
			{
				// These lines rename the icons' GameObjects, which Iconomalbien reads. Every layout
				// holds exactly three names from Iconomalbien's counted group, enough to take
				// contadorPlanta from 1 to 4.
				sprite1.name = "botones_00";
				sprite2.name = "botones_12";
				sprite3.name = "botones_16";
				sprite4.name = "botones_08";
				sprite5.name = "botones_22";
				sprite6.name = "botones_02";
			}
			if (numeroEjecucion == 2) 
			{
				sprite1.name = "botones_06";
				sprite2.name = "botones_04";
				sprite3.name = "botones_18";
				sprite4.name = "botones_10";
				sprite5.name = "botones_20";
				sprite6.name = "botones_14";
			}
			if (numeroEjecucion == 3) 
			{
				sprite1.name = "botones_18";
				sprite2.name = "botones_22";
				sprite3.name = "botones_06";
				sprite4.name = "botones_02";
				sprite5.name = "botones_08";
				sprite6.name = "botones_12";
			}
			if (numeroEjecucion == 4) 
			{
				sprite1.name = "botones_08";
				sprite2.name = "botones_12";
				sprite3.name = "botones_14";
				sprite4.name = "botones_00";
				sprite5.name = "botones_18";
				sprite6.name = "botones_10";
			}
			if (numeroEjecucion == 5) 
			{
				sprite1.name = "botones_10";
				sprite2.name = "botones_14";
				sprite3.name = "botones_00";
				sprite4.name = "botones_12";
				sprite5.name = "botones_16";
				sprite6.name = "botones_08";
			}
			// Cleared last so the deal runs once per request instead of every frame.
			cargar = false;
		}
	}
}
