/*
 * Each frame, hides the four assigned objects while General.NombreLaminaCaptura is "ST_preview"
 * and General.limpio is false.
 */
using UnityEngine;


public class OcultarInterfazstonetown : MonoBehaviour 
{

	public GameObject object1;
	public GameObject object2;
	public GameObject object3;
	public GameObject object4;
	
	// Update is called once per frame
	void Update () 
	{
	
	if(General.NombreLaminaCaptura == "ST_preview")
	{
		   if(General.limpio == false )
		   {
		      // This runs again every frame while the condition holds, so anything that
		      // reactivates these objects is undone.
		      object1.SetActive(false);
			  object2.SetActive(false);
			  object3.SetActive(false);
			  object4.SetActive(false);
		   }
	}
	}
	
	
}
