/*
 * Spawns prefabSonido under this object when General.sonidoGeneral is true and the object named
 * "Sonido" has no children, keeping it across scene loads.
 */
using UnityEngine;



public class SonidoSinFin : MonoBehaviour 
{

	public GameObject prefabSonido;
	private int contador;
    GameObject Sonido;
	
	 void Update () {
		
		
		if(General.sonidoGeneral == true)
		{
			if(GameObject.Find("Sonido").transform.childCount == 0)
			{
				
			cargaSonido();	

			}
		}
				
		
	}

	public void cargaSonido() 
	{
		if(General.sonidoGeneral == true)
		{
			Sonido =  Instantiate(prefabSonido) as GameObject;
			DontDestroyOnLoad (this.gameObject.transform.parent);
			DontDestroyOnLoad (this.gameObject);
			Sonido.gameObject.transform.parent= this.gameObject.transform;
			// Clearing the flag stops further spawns until something sets it true again.
			General.sonidoGeneral = false;
			
		}
		   
	}
}
