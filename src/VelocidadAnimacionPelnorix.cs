/*
 * Sets the playback speed of the clip named nameAnim once, at Start.
 */
using UnityEngine;

public class VelocidadAnimacionPelnorix : MonoBehaviour
{
    public string nameAnim;
    public float velocidad;

	// Use this for initialization
	void Start()
	{
        gameObject.GetComponent<Animation>()[nameAnim].speed = velocidad;
    }
}
