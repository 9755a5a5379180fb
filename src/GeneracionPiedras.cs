/*
 * Spawns stones under this object while its parent plays "Cinta" and General.limpio is false, one
 * every tiempoTotal seconds. Each spawn picks one of nine prefabs at random and renames the clone
 * "B" or "M"; MovimientoPiedras reads that name to score or reset. The clone is placed at a small
 * random sideways offset. The static Counter, changed by MovimientoPiedras, is shown in
 * labelCounter only when General.NombreLaminaCaptura is "ST_S1_C3".
 */
using UnityEngine;
using UnityEngine.UI;


public class GeneracionPiedras : MonoBehaviour {
		
	float tiempo;
	float startTime;
	/// <summary>
	/// Seconds between stones; Start sets it to 3.
	/// </summary>
	public static float tiempoTotal;
    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;
    public GameObject prefab4;
    public GameObject prefab5;
    public GameObject prefab6;
	public GameObject prefab7;
    public GameObject prefab8;
    public GameObject prefab9;
    public GameObject escaladorSize;
	int numeroRandom;
	int cont;
	GameObject prefabGeneral;

	float izq;

	
    public static int Counter;
    private Text label;
    private Image sprite;

    public GameObject labelCounter;
    public static bool first;
	

	void Start () {
        first = true;
        cont = 0;
        tiempoTotal = 3f;
		label = labelCounter.GetComponent<Text> ();
	}


	void Update () {
        if (General.NombreLaminaCaptura == "ST_S1_C3")
        {
            labelCounter.SetActive(true);
            label.text = Counter + "";
            if (Counter == 0)
            {
                label.text = "0";
            }
        }
        else
        {
            labelCounter.SetActive(false);
        }
        if (gameObject.transform.parent.GetComponent<Animation>().IsPlaying("Cinta") && !General.limpio)
        {
		
			// startTime begins at 0, so the first stone appears as soon as Time.time passes
			// tiempoTotal.
			tiempo = Time.time-startTime;
			
			if (tiempo > tiempoTotal) {
				cont++;
                // The int overload's upper bound is exclusive, giving 1 to 9: six of nine values
                // give a good stone (B), three a bad one (M).
                numeroRandom = Random.Range(1, 10);
				if (numeroRandom == 1) {
					Instantiate(prefab1);
					// Find reaches the new clone because earlier clones were renamed, so only one
					// "p1(Clone)" exists.
					prefabGeneral=GameObject.Find("p1(Clone)");

					posicionB ();
					reinicio();
				}
				
				if (numeroRandom == 2) {
					Instantiate(prefab2);
					prefabGeneral=GameObject.Find("p2(Clone)");

					posicionB ();
					reinicio();

				}
				
				if (numeroRandom == 3) {
					Instantiate(prefab3);
					prefabGeneral=GameObject.Find("p3(Clone)");

					posicionB ();
					reinicio();

				}
				
				if (numeroRandom == 4) {
					Instantiate(prefab4);
					prefabGeneral=GameObject.Find("p4(Clone)");

					posicionB ();
					reinicio();

				}

                if (numeroRandom == 5)
                {
                    Instantiate(prefab5);
                    prefabGeneral = GameObject.Find("p5(Clone)");

                    posicionB();
                    reinicio();

                }

                if (numeroRandom == 6)
                {
                    Instantiate(prefab6);
                    prefabGeneral = GameObject.Find("p6(Clone)");

                    posicionB();
                    reinicio();

                }

				if (numeroRandom == 7) {
					Instantiate(prefab7);
					prefabGeneral=GameObject.Find("p7(Clone)");
					
					posicionM();
					reinicio();
				}
				
				if (numeroRandom == 8) {
					Instantiate(prefab8);
					prefabGeneral=GameObject.Find("p8(Clone)");
					
					posicionM();
					reinicio();
				}

                if (numeroRandom == 9)
                {
                    Instantiate(prefab9);
                    prefabGeneral = GameObject.Find("p9(Clone)");

                    posicionM();
                    reinicio();

                }


			}
		}
	}
		
	void posicionM () {
		izq = Random.Range (-0.015f,0.015f);

		prefabGeneral.name="M";
		prefabGeneral.transform.parent=this.gameObject.transform;
		// The offset is local to this object, within 0.015 either way on x.
		prefabGeneral.transform.localPosition = new Vector3(izq,0,0);
	}
	
	void posicionB () {
		izq = Random.Range (-0.015f,0.015f);
		
		prefabGeneral.name="B";
		
		prefabGeneral.transform.parent=this.gameObject.transform;
		prefabGeneral.transform.localPosition = new Vector3(izq,0,0);
	}

	/// <summary>
	/// Restarts the spawn timer; tiempo ends as 0 because both reads of Time.time fall in the same
	/// frame.
	/// </summary>
	void reinicio () {
		startTime=Time.time; 
		tiempo=0;
		tiempo = Time.time-startTime;
	}
}
