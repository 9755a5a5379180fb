/*
 * Swaps between a set of particle objects and the Esquinas object to follow the shared
 * General.limpio flag. When limpio is false the particles show and Esquinas hides, and when it is
 * true the reverse happens.
 */
using UnityEngine;


public class ActivarParticulas : MonoBehaviour
{

    /// <summary>
    /// Records which side was last applied, so each swap runs once per change of General.limpio and
    /// not on every frame.
    /// </summary>
    private bool estado;
    public GameObject Esquinas;
    public GameObject[] particulas;

    // Use this for initialization
    void Start()
    {
        // Starting false means that the first frame with limpio true hides the particles and shows
        // Esquinas.
        estado = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (General.limpio == false && estado == true)
        {
            for (int i = 0; i <= particulas.Length-1; i++)
            {
                particulas[i].SetActive(true);
            }
            Esquinas.SetActive(false);
            estado = false;
            
        }

        if (General.limpio == true && estado == false)
        {
            for (int i = 0; i <= particulas.Length-1; i++)
            {
                particulas[i].SetActive(false);
            }
            Esquinas.SetActive(true);
            estado = true;
        }
    }

}
