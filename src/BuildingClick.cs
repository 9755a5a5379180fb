/*
 * Runs the player's turn of a memory-sequence game on the buildings malla1 to malla4. A click
 * compares the building's digit with Secuencia.nombres at the shared index
 * Secuencia.contadorRonda. A match advances the index. A mismatch shows the score, clears the list
 * and counters, and brings the play button back after 1.5 s. Update closes a round when the index
 * reaches the last entry, and keeps clicks off while Secuencia is still showing the sequence.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class BuildingClick : MonoBehaviour {

	public string animationName; //Name of the animation called after color is shown, set on inspector.
	public GameObject Parent; //Parent of the building, rendered for animations.
	public GameObject RockMan; //Parent of RockMan, rendered for animations
	/// <summary>
	/// Number of Secuencia particle coroutines still pending; each building's collider is enabled
	/// only while this is 0.
	/// </summary>
	public static int contadorEjecucion;
	public GameObject parBien; //Prefab for  infinite particles when OK.
	public GameObject parMal; //Prefab for partcles when WRONG.

	private Text labelFinal;
	public GameObject labelCounterFinal;
	public GameObject Boton;
	private int cont;
	Secuencia secuency;

	public GameObject repeat;

	void Start () {
		labelFinal = labelCounterFinal.GetComponent<Text> ();
		RockMan.GetComponent<Animation> () ["Welldone_T1_L2"].speed = 0.5f;
		RockMan.GetComponent<Animation> () ["ErrorT1_L2"].speed = 0.5f;
		gameObject.GetComponent<Collider> ().enabled = false;
		secuency = Parent.GetComponent<Secuencia> ();
	}
	void OnMouseDown () {
		// The literal string "null", not a null reference, turns the building animation off.
		if(animationName!="null"){
			Parent.GetComponent<Animation>().Play (animationName);
		}
		if (Secuencia.nombres.Count >= 1) {
			if(gameObject.name=="malla1"){
				// Entries are boxed ints from Secuencia.Fill, so they are compared as strings,
				// e.g. 3 becomes "3".
				if((Secuencia.nombres[Secuencia.contadorRonda] + "")=="1"){
					Bien();
				}else{
					Mal();
				}
			} 
			if(gameObject.name=="malla2"){
				if((Secuencia.nombres[Secuencia.contadorRonda] + "")=="2"){
					Bien();
				}else{
					Mal();
				}
			}
			if(gameObject.name=="malla3"){
				if((Secuencia.nombres[Secuencia.contadorRonda] + "")=="3"){
					Bien();
				}else{
					Mal();
				}
			}
			if(gameObject.name=="malla4"){
				if((Secuencia.nombres[Secuencia.contadorRonda] + "")=="4"){
					Bien();
				}else{
					Mal();
				}
			}
		}

	}
	void Bien(){
		RockMan.GetComponent<Animation>().Play ("Welldone_T1_L2");
		Secuencia.contadorRonda++;
		GameObject particulasObjeto = (GameObject) Instantiate(parBien, transform.position, transform.localRotation);
		particulasObjeto.transform.parent=transform;
		particulasObjeto.transform.localScale= new Vector3(0.02334308f,0.02334308f,0.02334308f);
		particulasObjeto.transform.rotation = Quaternion.LookRotation(Vector3.down);
		particulasObjeto.SetActive (true);
	}
	void Mal(){
		// Any other language value leaves the label text unchanged.
		if (Traduccion.lenguaje == "English") {
			labelFinal.text = "Scored\n" + secuency.contFases;
		}
		if (Traduccion.lenguaje == "Spanish") {
			labelFinal.text = "Puntos\n" + secuency.contFases;
		}
		RockMan.GetComponent<Animation>().Play ("ErrorT1_L2");
		Secuencia.contadorRonda = 0;
		Secuencia.nombres.Clear ();
		// ReiniciarContador sets contFases back to -1 after the label has already taken the old
		// value.
		secuency.ReiniciarContador ();
		StartCoroutine (ButtonUp ());
		GameObject particulasObjeto = (GameObject) Instantiate(parMal, transform.position, transform.localRotation);
		particulasObjeto.transform.parent=transform;
		particulasObjeto.transform.localScale= new Vector3(0.02334308f,0.02334308f,0.02334308f);
		particulasObjeto.transform.rotation = Quaternion.LookRotation(Vector3.down);
		particulasObjeto.SetActive (true);
		StartCoroutine (counta ());
	}

	private IEnumerator ButtonUp(){
		PlayGame.pulsado = false;
		yield return new WaitForSeconds(1.5f);
		secuency.PlayButton ();
	}

	// Update is called once per frame
	void Update () {
		if (!RockMan.GetComponent<Animation>().IsPlaying ("Welldone_T1_L2")&& !RockMan.GetComponent<Animation>().IsPlaying ("ErrorT1_L2")) {
			RockMan.GetComponent<Animation>().Play ("ReposoT1_L2");
		}
		// Secuencia.Generate never shows the newest entry, so index Count-1 means the shown part
		// was repeated. Example: the first Reinicio adds one entry, so 0 == 1-1 holds at once,
		// contFases goes from -1 to 0 and a second entry is added. After one correct click, 1 ==
		// 2-1 ends that round. The added entry makes this false for the other buildings in the
		// same frame.
		if (Secuencia.contadorRonda == (Secuencia.nombres.Count-1)) {
			secuency.contFases++;
			secuency.ActualizarContador ();
			Secuencia.contadorRonda = 0;
			secuency.Reinicio ();
		} 
		if (contadorEjecucion == 0) {
			gameObject.GetComponent<Collider> ().enabled = true;
		} else {
			gameObject.GetComponent<Collider>().enabled = false;
		}
	}

	private IEnumerator counta()
	{
		yield return new WaitForSeconds(0.1f);
		repeat.SetActive(true);
		yield return new WaitForSeconds(2f);
		repeat.SetActive(false);

	}
}
