/*
 * When a collider named ColliderNena enters this trigger, DedoArriba is shown and its animation
 * played. nena is then moved back to objetoInicial's x and z at height 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Welldone : MonoBehaviour {

	bool finalLaberinto;
	public GameObject DedoArriba;
	private int contadorVeces;
	public Transform nena;
	public Transform objetoInicial;
	public Transform escalador;

	void OnTriggerEnter(Collider infoCollider) {
		if (infoCollider.name == "ColliderNena") {
			DedoArriba.SetActive(true);
			DedoArriba.GetComponent<Animation>().Play ();

			nena.position= new Vector3(objetoInicial.position.x, 0f, objetoInicial.position.z);

		}
	}

}
