/*
 * Steps a panel through four images and captions, driven by clicks passed in from other objects
 * and by the shared counter ControlInterfazWV.contInternet. cambioImagen starts the parent's click
 * animation and raises the counter. Update waits until that animation is half a second in, then
 * shows the texture and caption that match the counter, and returns to the hidden state after the
 * fourth. Start sets the counter to 1 and slows all three parent animations to half speed, so it
 * must run before any click.
 */
using UnityEngine;

public class ControlInternetImagenes : MonoBehaviour 
{
    
    public GameObject texto1;
    public GameObject texto2;
    public GameObject texto3;
    public GameObject texto4;
    
    public GameObject malla0;
	
	public Texture2D internet1;
    public Texture2D internet2;
    public Texture2D internet3;
    public Texture2D internet4;

    public Material internet;
    public Material textura;

    /// <summary>
    /// Set by cambioImagen so that Update swaps the image once per click; it is cleared right after
    /// the swap.
    /// </summary>
    bool click = false;

	// Use this for initialization
	void Start ()
	{
		gameObject.transform.parent.GetComponent<Animation> ()["clickZoeInternet"].speed = 0.5f;
		gameObject.transform.parent.GetComponent<Animation> ()["lookZoeInternet"].speed = 0.5f;
		gameObject.transform.parent.GetComponent<Animation> ()["idleZoeInternet"].speed = 0.5f;
		ControlInterfazWV.contInternet = 1;
	}

    /// <summary>
    /// Does nothing while look or click is playing, so a click during an animation neither restarts
    /// it nor moves the counter.
    /// </summary>
    public void cambioImagen()
    {
        if (!gameObject.transform.parent.GetComponent<Animation>().IsPlaying("lookZoeInternet") && !gameObject.transform.parent.GetComponent<Animation>().IsPlaying("clickZoeInternet"))
        {
            gameObject.transform.parent.GetComponent<Animation>().Play("clickZoeInternet");
            click = true;
            ControlInterfazWV.contInternet++;
        }
    }

	public void mirar()
	{
		if(!gameObject.transform.parent.GetComponent<Animation>().IsPlaying("lookZoeInternet") && !gameObject.transform.parent.GetComponent<Animation>().IsPlaying("clickZoeInternet"))
		{
			gameObject.transform.parent.GetComponent<Animation>().Play("lookZoeInternet");
		}
	}

    // Update is called once per frame
    void Update()
    {
		// A count of 1 means no image has been chosen yet, so the panel stays hidden while malla0
		// is visible.
		if(ControlInterfazWV.contInternet == 1 && malla0.GetComponent<MeshRenderer>().enabled)
		{
			gameObject.GetComponent<MeshRenderer>().enabled = false;
		}

        if (!malla0.GetComponent<MeshRenderer>().enabled)
        {
            texto1.transform.parent.gameObject.SetActive(false);
        }

        else
        {
            texto1.transform.parent.gameObject.SetActive(true);
        }
		
	
        // Example: the counter is 1, and a click raises it to 2. Once clickZoeInternet reaches 0.5
        // s, the panel turns on with internet1 and texto1. Clicks that raise it to 3, 4 and 5 show
        // images 2 to 4 in turn.
        if (gameObject.transform.parent.GetComponent<Animation>()["clickZoeInternet"].time >= 0.5f && click)
        {
            texto1.SetActive(false);
            texto2.SetActive(false);
            texto3.SetActive(false);
            texto4.SetActive(false);
		
			if(ControlInterfazWV.contInternet == 2)
            {
				gameObject.GetComponent<MeshRenderer>().enabled = true;
				gameObject.GetComponent<Renderer>().material.mainTexture = internet1;
                texto1.SetActive(true);
            }

			if(ControlInterfazWV.contInternet == 3)
            {
                gameObject.GetComponent<Renderer>().material.mainTexture = internet2;
                texto2.SetActive(true);
            }

            if(ControlInterfazWV.contInternet == 4)
            {
                gameObject.GetComponent<Renderer>().material.mainTexture = internet3;
                texto3.SetActive(true);
            }

            if(ControlInterfazWV.contInternet == 5)
            {
                gameObject.GetComponent<Renderer>().material.mainTexture = internet4;
                texto4.SetActive(true);
            }

			// A fifth click raises the counter to 6. That resets it to 1, restores the first
			// texture and hides the panel, so the cycle starts over.
			if(ControlInterfazWV.contInternet > 5)
			{
				ControlInterfazWV.contInternet = 1;
                gameObject.GetComponent<Renderer>().material.mainTexture = internet1;
				gameObject.GetComponent<MeshRenderer>().enabled = false;
			}


            
            click = false;
        }
		
		// Keeps the idle clip playing whenever neither look nor click is active.
		if(!gameObject.transform.parent.GetComponent<Animation>().IsPlaying("lookZoeInternet") && !gameObject.transform.parent.GetComponent<Animation>().IsPlaying("clickZoeInternet"))
        {
            gameObject.transform.parent.GetComponent<Animation>().Play("idleZoeInternet");
        }
	}


}
