/*
 * Starts a machine scene when the lever is clicked, and speeds up the conveyor and the rocks as
 * GeneracionPiedras.Counter rises. OnMouseDown plays the lever and machine ON animations and turns
 * on the smoke; after the end of that frame it shows the interface. Once ON has finished, Update
 * starts the conveyor and machine animations. Whenever the counter is 0, the static velocidad and
 * the shared GeneracionPiedras.tiempoTotal return to their starting values.
 */
using UnityEngine;
using System.Collections;

//// PULSACION DE LA PALANCA, ACTIVAR ANIMACIONES

public class PulsacionPalanca : MonoBehaviour
{
    private bool activado;

    public GameObject cinta, muneco, smoke, smoke1, smoke2, maquina, interfaz;
    public static bool active;
    public static float velocidad;

	void Start () {

        velocidad = 22;
        Physics.gravity = new Vector3(0, -30, 0);
        cinta.GetComponent<Animation>()["Cinta"].speed = 0.1f;
        muneco.GetComponent<Animation>()["ReposoRock"].speed = 0.5f;
        muneco.GetComponent<Animation>()["NO"].speed = 0.5f;
	}
	

    /////PULSACION DE LA PALANCA
	void OnMouseDown()
    {
        GetComponent<Animation>().Play();
        maquina.GetComponent<Animation>().Play("ON");
        // Disabling the collider makes the lever a one-shot trigger.
        GetComponent<Collider>().enabled = false;
        activado = true;
        smoke.SetActive(true);
        smoke1.SetActive(true);
        smoke2.SetActive(true);

        StartCoroutine(activo());
    }
    IEnumerator activo()
    {
        yield return new WaitForEndOfFrame();
        interfaz.SetActive(true);
    }


	void Update()
    {
        ////AJUSTE DE VELOCIDAD
        if (GeneracionPiedras.Counter == 0)
        {
            cinta.GetComponent<Animation>()["Cinta"].speed = 0.1f;
            velocidad = 22;
            GeneracionPiedras.tiempoTotal = 3;
        }
        // Each step at a count of 5, 10, 15 or 20 applies only while active is true, and active is
        // then cleared: the conveyor gets +0.03, velocidad +6.6 and tiempoTotal -0.6. Example:
        // after all four steps, the speed is 0.22, velocidad is 48.4 and tiempoTotal is 0.6.
        if (GeneracionPiedras.Counter == 5 && active || GeneracionPiedras.Counter == 10 && active || GeneracionPiedras.Counter == 15 && active || GeneracionPiedras.Counter == 20 && active)
        {
            cinta.GetComponent<Animation>()["Cinta"].speed += 0.03f;
            velocidad += 6.6f;
            GeneracionPiedras.tiempoTotal -= 0.6f;
            active = false;
        }

        
        ////ACTIVAR ANIMACIONES CUANDO PULSAS LA PALANCA
        if (activado)
        {
            // Waits until ON has finished before starting Cinta and Maquina; this check runs every
            // frame once the lever has been pulled.
            if (!maquina.GetComponent<Animation>().IsPlaying("ON"))
            {
                cinta.GetComponent<Animation>().Play("Cinta");
                maquina.GetComponent<Animation>().Play("Maquina");
            }
        }
	}
}
