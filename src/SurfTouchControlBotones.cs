/*
 * Button handler that plays one of four surf tricks on the parent's animation, chosen by this
 * button's object name, and then returns to idle. Start sets the trick clips to 0.7 speed and idle
 * to 0.5. OnClick hides both board particle objects. Update shows the particles again once a trick
 * passes its time threshold, and plays idle when the pressed clip has stopped.
 */
using UnityEngine;

public class SurfTouchControlBotones : MonoBehaviour {

	public GameObject parent;
	public GameObject particulasTabla1;
	public GameObject particulasTabla2;
	private bool pulsacion;
	/// <summary>
	/// Clip name stored by the last click; Update waits for this clip to stop before it plays idle.
	/// </summary>
	private string pulsada;

	// Use this for initialization
	void Start () 
	{
		particulasTabla1.SetActive (true);
		particulasTabla2.SetActive (true);

		parent.GetComponent<Animation> ()["zoe_Surf360"].speed = 0.7f;
		parent.GetComponent<Animation> ()["zoe_Surfrodeo"].speed = 0.7f;
		parent.GetComponent<Animation> ()["zoe_Surfjump"].speed = 0.7f;
		parent.GetComponent<Animation> ()["zoe_Surfgrab"].speed = 0.7f;
		parent.GetComponent<Animation> ()["zoe_Surfidle"].speed = 0.5f;
		pulsacion = true;
	}

	public void OnClick()
	{
		particulasTabla1.SetActive (false);
		particulasTabla2.SetActive (false);

		pulsacion = true;

		if(gameObject.name == "360")
		{
			pulsada = "zoe_Surf360";
			parent.GetComponent<Animation> ().Play ("zoe_Surf360");
		}

		if(gameObject.name == "Rodeo")
		{
			pulsada = "zoe_Surfrodeo";
			parent.GetComponent<Animation> ().Play ("zoe_Surfrodeo");
		}	

		if(gameObject.name == "Jump")
		{
			pulsada = "zoe_Surfjump";
			parent.GetComponent<Animation> ().Play ("zoe_Surfjump");
		}

		if(gameObject.name == "Grab")
		{
			pulsada = "zoe_Surfgrab";
			parent.GetComponent<Animation> ().Play ("zoe_Surfgrab");
		
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Thresholds are in clip seconds and differ per trick; any one trick past its threshold
		// restores the particles.
		if(parent.GetComponent<Animation>()["zoe_Surf360"].time > 0.7 ||
		   parent.GetComponent<Animation>()["zoe_Surfrodeo"].time > 0.8 ||
		   parent.GetComponent<Animation>()["zoe_Surfjump"].time > 0.6 ||
		   parent.GetComponent<Animation>()["zoe_Surfgrab"].time > 0.85)
		{	
			particulasTabla1.SetActive (true);
			particulasTabla2.SetActive (true);
		}

		// pulsacion makes idle start only once per click; it stays false until the next OnClick
		// sets it again.
		if(!parent.GetComponent<Animation>().IsPlaying(pulsada) && pulsacion == true)
		{
			parent.GetComponent<Animation>().Play("zoe_Surfidle");
			pulsacion = false;
		}


	}
}
