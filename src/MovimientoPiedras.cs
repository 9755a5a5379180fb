/*
 * Moves a spawned stone down its local y axis at PulsacionPalanca.velocidad. After touching
 * ColisionGravedad it starts tumbling under gravity. A click scores by the name GeneracionPiedras
 * gave the stone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using Vuforia;

public class MovimientoPiedras : MonoBehaviour {
	
	GameObject muneco;
	int rota=-90;
	bool rotacion;
	public GameObject particulas;


	void Start(){
		muneco = GameObject.Find ("Muneco");
	}

	void Update () {
		transform.Translate (new Vector3 (0, -1, 0) * Time.deltaTime * PulsacionPalanca.velocidad);
		
		if (rotacion) {
			transform.Rotate (Vector3.right * Time.deltaTime * 70);
		}
		

		// Every stone keeps the Muneco model in ReposoRock unless its NO clip is playing.
		if (!muneco.GetComponent<Animation> ().IsPlaying ("NO")) {
			muneco.GetComponent<Animation> ().Play ("ReposoRock");
		}

	}

	void OnTriggerEnter (Collider other) {
		if (other.gameObject.name == "ColisionGravedad") {
			rotacion = true;
			gameObject.GetComponent<Rigidbody>().useGravity=true;
		}
	} 

	void OnMouseDown () {
		PulsacionPalanca.active = true;
		// Good stones add a point once and disappear after 0.3 s.
		if (gameObject.name == "B") {
			GeneracionPiedras.first = false;
			GeneracionPiedras.Counter++;
			gameObject.GetComponent<Collider>().enabled = false;
			StartCoroutine (destruccion ());
		}
		
		
		// A bad stone zeroes the score and plays NO, and is ignored while NO is still playing.
		if (gameObject.name == "M" && !muneco.GetComponent<Animation> ().IsPlaying ("NO")) {
			GeneracionPiedras.Counter=0;
			muneco.GetComponent<Animation> ().Play ("NO");
		}
		
	}
	
	private IEnumerator destruccion(){
		yield return new WaitForSeconds (0.3f);
		Destroy (gameObject);
	}
}
