/*
 * Turns clicks on named forest colliders into progress for the InterfazTL2 collection counters.
 * Every collider runs the same branch. It plays a matching clip on Nina, optionally fires
 * Particulas, raises that material's counter up to its target, adds 0.25 to contador, and grows
 * the sack through AumentarTamano. The interface object must be assigned before Start, because
 * every click reads its counters.
 */
using UnityEngine;

public class ClickNinaBosque : MonoBehaviour 
{
    GameObject ObjetoPulsado;
    public GameObject objetoInterfaz;

    public GameObject Nina;
    public GameObject TamanoSaco;
    public GameObject Particulas;
    float contador=0;
    InterfazTL2 interfaz;

    // Use this for initialization
    void Start () 
    {
        // Cached once; every click writes its counters through this reference.
        interfaz = objetoInterfaz.GetComponent<InterfazTL2>();
    }
	
	void OnMouseDown () 
    {
        // The branch is chosen by this GameObject's name, so one script instance serves whichever
        // collider it is attached to.
        ObjetoPulsado = this.gameObject;
        if (ObjetoPulsado.name == "ColliderPalmera") 
        {
            // Particles are optional and only the palm and ribbon branches fire them.
            if (Particulas != null)
            {
                Particulas.GetComponent<ParticleSystem>().Play();
            }
            Nina.GetComponent<Animation>().Play("Palmera Accion");
            contador += 0.25f;
            // Only increments while below the total, so a counter stops at its target and
            // InterfazTL2's equality check can fire.
            if (interfaz.contadorOvilloTotal > interfaz.contadorOvillo)
            {
                interfaz.contadorOvillo += 1;
            }
            AumentarTamano();

        }
        if(ObjetoPulsado.name == "ColliderLazos")
        {
            if (Particulas != null)
            {
                Particulas.GetComponent<ParticleSystem>().Play();
            }
            Nina.GetComponent<Animation>().Play("Lazo Accion");
            if (interfaz.contadorLazoTotal > interfaz.contadorLazo)
            {
                interfaz.contadorLazo += 1;
            }
            contador += 0.25f;
            AumentarTamano();
        }
        if (ObjetoPulsado.name == "ColliderCremallera")
        {
            Nina.GetComponent<Animation>().Play("Cremallera Accion");
            if (interfaz.contadorCremalleraTotal > interfaz.contadorCremallera)
            {
                interfaz.contadorCremallera += 1;
            }
            contador += 0.25f;
            AumentarTamano();
        }
        if(ObjetoPulsado.name=="ColliderArbusto1")
        {
            Nina.GetComponent<Animation>().Play("Arbusto1 Accion");
            // Bush clicks feed the algodon counter, which InterfazTL2 shows in its hierba text.
            if (interfaz.contadorAlgodonTotal > interfaz.contadorAlgodon)
            {
                interfaz.contadorAlgodon += 1;
            }
            contador += 0.25f;
            AumentarTamano();
        }
        // Both grass colliders only animate and grow the sack; they touch no counter.
        if(ObjetoPulsado.name=="ColliderHierba1")
        {
            Nina.GetComponent<Animation>().Play("Hierba1 Accion");
            contador += 0.25f;
            AumentarTamano();
        }
        if (ObjetoPulsado.name == "ColliderHierba2")
        {
            Nina.GetComponent<Animation>().Play("Hierba2 Accion");
            contador += 0.25f;
            AumentarTamano();
        }
        if (ObjetoPulsado.name == "ColliderBoton1")
        {
            // ColliderBoton1 plays the "Boton2 Accion" clip and ColliderBoton2 plays "Boton1
            // Accion"; both feed the same button counter.
            Nina.GetComponent<Animation>().Play("Boton2 Accion");
            if (interfaz.contadorBotonTotal > interfaz.contadorBoton)
            {
                interfaz.contadorBoton += 1;
            } 
            contador += 0.25f;
            AumentarTamano();
        }
        if (ObjetoPulsado.name == "ColliderBoton2")
        {
            Nina.GetComponent<Animation>().Play("Boton1 Accion");
            if (interfaz.contadorBotonTotal > interfaz.contadorBoton)
            {
                interfaz.contadorBoton += 1;
            }
            contador += 0.25f;
            AumentarTamano();
        }
    }
    
    /// <summary>
    /// Grows the sack only while contador is below 1.25. Since each click adds 0.25 first, clicks
    /// 1–4 add 0.25, 0.5, 0.75 and 1.0 to the Y and Z scale, 2.5 in total, and the fifth click
    /// returns.
    /// </summary>
    void AumentarTamano()
    {
       if(contador>=1.25)
           return; 

        // The X increment is this collider's own X scale, not the sack's; the increments
        // accumulate on each call.
        TamanoSaco.transform.localScale += new Vector3(transform.localScale.x, contador, contador);
    }
   
}
