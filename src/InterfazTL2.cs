/*
 * Tracks five collection counters against random targets, writes them as "count/total" into UI
 * Text every frame, and briefly shows the fin object when all five reach their targets.
 * ClickNinaBosque raises the counters but never past their totals. When every target is met, anim
 * resets all counters, draws new targets, and hides fin after two seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class InterfazTL2 : MonoBehaviour 
{
    public int contadorOvillo, contadorBoton, contadorLazo, contadorAlgodon, contadorCremallera;
    public int contadorOvilloTotal, contadorBotonTotal, contadorLazoTotal, contadorAlgodonTotal, contadorCremalleraTotal;
    public Text ovillo, botones, lazos, hierba, cremallera;
    bool estado;
    public GameObject fin;

    // Use this for initialization
    void Start()
    {
        estado = false;
        // The integer Range excludes its maximum, so every target falls between 1 and 9.
        contadorOvilloTotal = UnityEngine.Random.Range(1, 10);
        contadorBotonTotal = UnityEngine.Random.Range(1, 10);
        contadorLazoTotal = UnityEngine.Random.Range(1, 10);
        contadorAlgodonTotal = UnityEngine.Random.Range(1, 10);
        contadorCremalleraTotal = UnityEngine.Random.Range(1, 10);
    }

    // Update is called once per frame
    void Update()
    {
        ovillo.text = (contadorOvillo + "/" + contadorOvilloTotal);
        botones.text = (contadorBoton + "/" + contadorBotonTotal);
        lazos.text = (contadorLazo + "/" + contadorLazoTotal);
        hierba.text = (contadorAlgodon + "/" + contadorAlgodonTotal);
        cremallera.text = (contadorCremallera + "/" + contadorCremalleraTotal);

        // Exact equality relies on ClickNinaBosque capping each counter at its total.
        if (contadorOvillo == contadorOvilloTotal && contadorBoton == contadorBotonTotal && contadorLazo == contadorLazoTotal && contadorAlgodon == contadorAlgodonTotal && contadorCremallera == contadorCremalleraTotal && estado == false)
        {
            fin.SetActive(true);
            // StartCoroutine runs anim up to its first yield at once, so counters are already 0
            // and targets at least 1 when the next frame checks, and the coroutine is not started
            // again.
            StartCoroutine(anim());
        }
    }

    /// <summary>
    /// Resets progress before waiting, so new targets are displayed while fin is still visible for
    /// its two seconds.
    /// </summary>
    IEnumerator anim()
    {
        contadorOvillo = 0;
        contadorBoton = 0;
        contadorLazo = 0;
        contadorAlgodon = 0;
        contadorCremallera = 0;
        contadorOvilloTotal = UnityEngine.Random.Range(1, 10);
        contadorBotonTotal = UnityEngine.Random.Range(1, 10);
        contadorLazoTotal = UnityEngine.Random.Range(1, 10);
        contadorAlgodonTotal = UnityEngine.Random.Range(1, 10);
        contadorCremalleraTotal = UnityEngine.Random.Range(1, 10);
        yield return new WaitForSeconds(2);
        fin.SetActive(false);
        estado = false;
    }


}
