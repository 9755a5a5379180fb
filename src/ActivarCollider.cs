/*
 * Drops twelve boxes under a strong downward gravity of -100 while General.activado is set. Boxes
 * are briefly hidden and then re-enabled with physics; when activado is clear, every box is made
 * kinematic.
 */
using UnityEngine;
using UnityEngine.UI;
using Vuforia;

public class ActivarCollider : MonoBehaviour {

	public GameObject[] cajas;
	float contador=0.1f;
	float contadorTotal=0.3f;

	void Update () {

		if (General.desaparecer == true && General.pulsadoLimpiar == true) {
			contador=0.1f; // para que funcione el movimiento del arbol si el usuario se mueve
		}

		if (General.activado == true) {
			// contador grows from 0.1 by five times the frame time, so it reaches 0.3 after about
			// 0.04 seconds. It is then set to 0, which re-enables the boxes each frame after that,
			// since the increment needs contador above 0.
			if(contador >= contadorTotal){
				for (int i=0; i<=11; i++){
					cajas[i].SetActive(false);}
				contador=0.0f;	
			}else{
				if (contador > 0){
					contador=contador + Time.deltaTime*5;
				}
				if(contador == 0){
					for (int i=0; i<=11; i++){
						cajas[i].GetComponent<Rigidbody>().isKinematic = false;
						cajas[i].GetComponent<Rigidbody>().useGravity = true;
						Physics.gravity = new Vector3 (0, -100, 0);
						cajas[i].SetActive(true);			}
				}
			}
		} else {
			for (int i=0; i<=11; i++){
				cajas[i].GetComponent<Rigidbody>().isKinematic = true;
				cajas[i].GetComponent<Rigidbody>().useGravity = false;}
		}
	}
}
