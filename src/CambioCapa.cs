/*
 * On click, shows CapaActiva, hides capa1 and renames the objects carrying three Images: this one
 * and the ones on Interfaz1 and Interfaz2. The new names come from the inspector strings.
 */
using UnityEngine;
using UnityEngine.UI;

public class CambioCapa : MonoBehaviour {

	public GameObject CapaActiva;
	public GameObject capa1;
	public GameObject capa2; 
	public GameObject Interfaz1;
	public GameObject Interfaz2;
	Image sprite;
	Image sprite1;
	Image sprite2;
	public string nombreSprite; 
	public string cambioNombre1off;
	public string cambioNombre2off;



	/// <summary>
	/// Must run before OnClick, because the three Image references are only set here.
	/// </summary>
	void Start(){
		sprite = this.gameObject.GetComponent<Image>();
		sprite1 = Interfaz1.gameObject.GetComponent<Image>();
		sprite2 = Interfaz2.gameObject.GetComponent<Image>();
	}

	/// <summary>
	/// Both branches do the same work except for capa2, which is shown only when this object is
	/// named "Musculos".
	/// </summary>
	void OnClick () {
		if (gameObject.name == "Musculos") {
			CapaActiva.SetActive (true);
			sprite.name = nombreSprite;
			sprite1.name = cambioNombre1off;
			sprite2.name = cambioNombre2off;			
			capa1.SetActive (false);
			capa2.SetActive(true);		
		} else {
			CapaActiva.SetActive (true);
			sprite.name = nombreSprite;
			sprite1.name = cambioNombre1off;
			sprite2.name = cambioNombre2off;	
			capa1.SetActive (false);
			capa2.SetActive (false);
		}

	}
}
