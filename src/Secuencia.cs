/*
 * Builds and shows the sequence the player must repeat on the four buildings. Reinicio adds a
 * random 1 to 4 to the static nombres list. After 2 s, Generate lights the buildings for every
 * entry but the newest, one second apart. BuildingClick reads and resets contadorRonda and
 * nombres. contFases counts completed rounds from -1, and activacionColor picks the play button's
 * lit or dark material.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Secuencia : MonoBehaviour {

	/// <summary>
	/// Nothing reads longitud.
	/// </summary>
	public int longitud=6;
	int random; 
	public static ArrayList nombres;
	public GameObject particles;
	float cont;
	public int contFases;
	GameObject padre;
	public static int contadorRonda;
	float tiempo;
	bool ativeTime;
	public static bool activacionColor;
	public GameObject playButton;

	public GameObject labelCounter;
	public Material materialBoton;
	public Material materialBotonOff;
	GameObject botontop;
	Text label;
	Image sprite;


	void Start () {
		label = labelCounter.GetComponent<Text> ();
		// Starts at -1 so the automatic completion of the first one-entry round shows 0.
		contFases = -1;
		botontop = GameObject.Find ("Botontop:polySurface1");
		activacionColor = true;
		ativeTime = true;
		nombres = new ArrayList ();
		contadorRonda = 0;
	}
	
	public void Reinicio(){
		ativeTime = true;
		tiempo = 0f;
		Fill ();
	}

	public void PlayButton () {
		activacionColor = true;
		playButton.GetComponent<Collider>().enabled = true;
		playButton.GetComponent<Animation> () ["ButtonAnimation"].speed = 0;
		playButton.GetComponent<Animation> ().Play ("ButtonAnimation");
	}

	public void ActualizarContador () {
		label.text = "" + contFases;
	}

	public void ReiniciarContador () {
		contFases = -1;
	}
	
	public void Fill () {
		// The int overload excludes 5, giving 1 to 4 to match malla1 to malla4.
		random = Random.Range (1, 5);
		nombres.Add (random);
	}
	
	void Update () {
		if (activacionColor) {
			botontop.GetComponent<Renderer>().material = materialBoton;
		} else {
			botontop.GetComponent<Renderer>().material = materialBotonOff;
		}
		if(ativeTime){
			tiempo = tiempo + Time.deltaTime;
			if(tiempo>2){
				Generate ();
				ativeTime=false;
			}
		}

	}

	public void Generate() {
		for (int i = 0; i < nombres.Count-1; i++) {
			StartCoroutine(Particles(nombres[i]+""));
			cont++;
			// cont sets each coroutine's delay before it is increased. With 3 entries, the two
			// shown appear at 0 s and 1 s, and cont returns to 0 for the next round.
			if(cont==(nombres.Count-1)){
				cont=0;
			}
		}
	}

	private IEnumerator Particles(string valor){
			BuildingClick.contadorEjecucion++;
			yield return new WaitForSeconds(cont);
			if (valor=="1"){
				padre=GameObject.Find("malla1");
			}
			if(valor=="2"){
				padre=GameObject.Find("malla2");
			}
			if(valor=="3"){
				padre=GameObject.Find("malla3");
			}
			if(valor=="4"){
				padre=GameObject.Find("malla4");
			}
			// To create a new particle
			GameObject objecto = (GameObject) Instantiate(particles, padre.transform.position, padre.transform.localRotation);
			objecto.transform.parent=padre.transform;
			objecto.transform.localScale= new Vector3(0.02334308f,0.02334308f,0.02334308f);
			objecto.transform.rotation = Quaternion.LookRotation(Vector3.down);
			objecto.SetActive (true);
			BuildingClick.contadorEjecucion--;
	}
}
