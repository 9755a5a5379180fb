/*
 * Moves this object toward the point the player left-clicks on the collider named "Suelo", found
 * by a camera raycast. It plays "Correr" on futbolista while at least 2 units away and "Take 001"
 * once closer. A valid click shows pelota, and pelota is hidden whenever General.activo is false.
 */
using UnityEngine;

public class RaycastMundial : MonoBehaviour
{
	bool ayudaInicial;
	float tiempo;
	public GameObject futbolista;
	public int velocidad = 2;
	public GameObject pelota;
	Vector3 destino;
	float alturaInicial;

	public Camera camara;
	RaycastHit hit;

	// Use this for initialization
	void Start ()
	{
		alturaInicial = transform.position.y;
		destino = transform.position;
		General.activo = true;
		ayudaInicial = true;
	}

	// Update is called once per frame
	void Update ()
	{
		if (General.activo == false) 
		{
			pelota.SetActive (false);
		}
		// Keeps the target at the starting height so LookAt and Translate stay level. A newly
		// clicked point keeps its own height until the next frame.
		destino.y = alturaInicial;
		if (Input.GetMouseButtonDown (0)) 
		{
			Ray ray = camara.ScreenPointToRay (Input.mousePosition);
			if (Physics.Raycast (ray, out hit)) 
			{
				Debug.DrawLine (ray.origin, hit.point, Color.red);
				if (hit.collider.name == "Suelo") 
				{
					General.activo = true;
					pelota.SetActive (true);
					destino = hit.point;
				}
			}
		}
		if (Vector3.Distance (transform.position, destino) >= 2.0f) 
		{
			transform.LookAt (destino);
			transform.Translate (0, 0, velocidad);
			futbolista.GetComponent<Animation> ().Play ("Correr");
		} 
		else
		{
			futbolista.GetComponent<Animation> ().Play ("Take 001");
		}
	}
}
