/*
 * Drives the visibility of the character mesh and the interface each frame from the shared
 * contInternet counter and the current capture sheet name. On the object named zoe_internet, a
 * count of 1 hides malla2 and falls back to idle, and any other count shows malla2.
 */
using UnityEngine;

public class ControlInterfazWV : MonoBehaviour 
{
	
	public static int contInternet = 0;
	public GameObject interfaz;
	public GameObject particulas;
	public GameObject malla2;

	void Update()
	{
		print (contInternet);

		if(contInternet == 1 && gameObject.name == "zoe_internet")
		
		{
			malla2.SetActive (false);
			if(!GetComponent<Animation>().IsPlaying("lookZoeInternet") && !GetComponent<Animation>().IsPlaying("clickZoeInternet"))
			{
				GetComponent<Animation>().Play("idleZoeInternet");
			}
		}

		if((contInternet != 1) && gameObject.name == "zoe_internet") 

		{
			malla2.SetActive (true);
		}

		// Particles are switched on in both branches, so only the interface depends on the sheet
		// being WV_T1L1.
		if(General.NombreLaminaCaptura == "WV_T1L1")
		{
			interfaz.SetActive(true);
			particulas.SetActive(true);
		}

		else

		{
			interfaz.SetActive(false);
			particulas.SetActive(true);
		}
		
	}
}
