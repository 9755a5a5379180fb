using UnityEngine;

public class ZoeInternet : MonoBehaviour 
{

    public GameObject Fotos;

    private ControlInternetImagenes control;

	// Use this for initialization
	void Start ()
    {
        control = Fotos.GetComponent<ControlInternetImagenes>();
	}
	
	
	//////CLICK EN LA PLACA, CONTROL DE SECUENCIA
    void OnMouseDown()
    {
		// Any collider except malla1 advances the page; malla1 only plays the look clip.
		if(this.gameObject.name != "malla1")
		{
			control.cambioImagen();
		}

		else
		{
			control.mirar();
		}
    }


}
