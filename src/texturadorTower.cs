using UnityEngine;


public class texturadorTower : MonoBehaviour
{
	public Material Malla;
	
	// Update is called once per frame
	void Update ()
    {
	
		// Clearing hayCaptura consumes the capture; every renderer using Malla shows it.
		if (General.hayCaptura)
		{
			General.activado = true;
			Malla.mainTexture = General.imgTextura;
			General.hayCaptura = false;
		}
         
	}
}
