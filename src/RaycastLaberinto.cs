/*
 * Moves the character toward a clicked point on the object named Suelo, playing andar while moving
 * and reposo otherwise. Nothing moves until the first such click, since pulsado starts false.
 */
using UnityEngine;

public class RaycastLaberinto : MonoBehaviour {
	public float velocidad = 2;
	private Vector3 destino;
	private float alturaInicial;
	private RaycastHit hit;
	public Camera camara; 
	public GameObject antonia;
	public GameObject objetoInicial;
	private bool cargaArranque;
	private bool pulsado;

	void Start () {
		cargaArranque =true;
		antonia.GetComponent<Animation> () ["andar"].speed = 0.5F;
		antonia.GetComponent<Animation> () ["reposo"].speed = 0.5F;
		alturaInicial = transform.position.y+ 0.12f;
		GetComponent<Rigidbody>().freezeRotation=true;
		destino = objetoInicial.transform.position;
	}

	void Update () {
		// The target height is reset every frame to the start height plus 0.12. This keeps a
		// clicked hit point's height from tilting LookAt.
		destino.y =alturaInicial;
		if (Input.GetMouseButtonDown(0)){
			Ray  ray  = camara.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit)){
				Debug.DrawLine(ray.origin, hit.point,Color.red);
				if (hit.collider.name == "Suelo") {
					antonia.GetComponent<Animation>().Play("andar");
					destino = hit.point;
					pulsado=true;
				}
			}
		}
		if (pulsado) {
			// Motion stops within 2 units of the target; each frame translates velocidad units
			// along the facing direction, not scaled by frame time.
			if (Vector3.Distance (transform.position, destino) >= 2) {
				transform.LookAt (destino);	
				transform.Translate(0,0,velocidad);
			}else{
				pulsado=false;
			}
		}else{
			antonia.GetComponent<Animation>().Play("reposo");
		}
	}
}
