/*
 * Applies the captured image General.imgTextura to a numbered set of meshes when
 * General.hayCaptura is raised, then clears the flag so the textures are applied once per capture.
 */
using UnityEngine;

public class texturador : MonoBehaviour
{ 
    private bool sonar = false;
    public int contadorMallas;
    private int contador;
    private Texture2D imagenCap;
    private GameObject objeto;
    public string NombreMalla;

	void Start ()
	{
	    // Turns the inspector count into the last index. Example: with contadorMallas 3, the loop
	    // finds NombreMalla0 through NombreMalla2.
	    contadorMallas = contadorMallas - 1;
	}
	
	// Update is called once per frame
	void Update () {
        Texturizar();
	}

    private void Texturizar()
    {
        if (General.hayCaptura)
        {
           
            General.activado = true;
            contador = 0;
            while (contador <= contadorMallas)
            {
                objeto = GameObject.Find(NombreMalla + contador);
                objeto.GetComponent<Renderer>().material.SetTexture("_MainTex", General.imgTextura);
                contador++;   
            }
            contador = 0;
            General.hayCaptura = false;
        }
        if (General.pulsadoLimpiar)
        {
            General.pulsadoLimpiar = false;
        }
    }
}
