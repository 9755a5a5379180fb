/*
 * Each frame casts a ray from the main camera through the mouse. On the frame the left button goes
 * down over the collider named "colisionSuelo", it moves the particle object above the hit point
 * and plays it.
 */
using UnityEngine;

public class Particulas : MonoBehaviour 
{

    public GameObject particulas;

    // Update is called once per frame
    void Update()
    {

        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        RaycastHit hit;

        if (Physics.Raycast(ray, out hit))
        {
            if (Input.GetMouseButtonDown(0))
            {
                if (hit.collider.name == "colisionSuelo")
                {
                    // Places the emitter 15 units above the clicked ground point, so particles
                    // appear over it rather than at the surface.
                    particulas.transform.position = new Vector3(hit.point.x, hit.point.y + 15, hit.point.z);
                    particulas.GetComponent<ParticleSystem>().Play();
                }

            }
        }
    }
}
