/*
 * When clicked, writes this object's name into the font object's Text and prints and stores name +
 * add + "P" in Particles.nombre.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParteCuerpo : MonoBehaviour
{

	public GameObject font;
	Text label;
    public string add; 

	void Start ()
	{

		label = font.GetComponent<Text> ();

	}

	void OnMouseDown ()
	{

		label.text = gameObject.name;
        Particles.nombre = gameObject.name + add + "P"; 
		print (Particles.nombre);
	}
}
