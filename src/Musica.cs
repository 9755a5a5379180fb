/*
 * Starts the AudioSource on this same GameObject once, when the component starts.
 */
using UnityEngine;

public class Musica : MonoBehaviour
{
	void Start ()
	{
		GetComponent<AudioSource>().Play();
	}
}
