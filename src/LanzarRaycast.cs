using UnityEngine;

/// <summary>
/// On each press of mouse button 0, casts a ray from camara through the pointer. If the first
/// collider hit is named "zoe+paredes", "Sprays" or "casco", it calls play() on that object's
/// PlayAnimationsBoa component.
/// </summary>
public class LanzarRaycast : MonoBehaviour {

    public Camera camara;
    private RaycastHit hit;

    // Use this for initialization
    void Start ()
    {

    }

	// Update is called once per frame
	void Update ()
    {
		if (Input.GetMouseButtonDown(0))
        {
            Ray ray = camara.ScreenPointToRay(Input.mousePosition);
            // Only the nearest hit is checked, so a listed object behind another collider does not
            // react.
            if (Physics.Raycast(ray,out hit))
            {
                if (hit.collider.name == "zoe+paredes" || hit.collider.name == "Sprays" || hit.collider.name == "casco")
                {
                    hit.collider.gameObject.GetComponent<PlayAnimationsBoa>().play();
                }
            }
        }
	}
}
