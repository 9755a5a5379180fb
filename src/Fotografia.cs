using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

/// <summary>
/// Takes a screenshot without the overlay UI. When General.foto is set, Update hides HijoRoot and
/// every Interfaz object, then starts HideGUI. HideGUI also hides the child named
/// General.NombreLaminaCaptura, waits, calls ScreenshotManager.Save and shows FotoRealizada. Two
/// seconds after that sequence ends, Update restores the root, selected interface objects and the
/// hidden child. The handler for saved images also reshows HijoRoot and the whole interface.
/// </summary>
public class Fotografia : MonoBehaviour {

    public GameObject HijoRoot;
    public GameObject FotoRealizada;
    public GameObject[] Interfaz;

    private float tiempo;
    private float contador;

    /// <summary>
    /// Holds the child hidden for the capture so that Update can reactivate it later and then clear
    /// the reference.
    /// </summary>
    private GameObject obj;
    private bool savedScreenshot = false;
    private bool savedExistingImage = false;
    private bool hideGUI = false;
    private bool captura = false;
    /// <summary>
    /// Set at the end of HideGUI. Update then waits until Time.time - contador &gt; 2 before
    /// restoring the view.
    /// </summary>
    private bool activadorfoto = false;

    void Update()
    {
        if (activadorfoto == true && Time.time - contador > 2)
        {
            FotoRealizada.SetActive(false);
            HijoRoot.SetActive(true);
            for (int i = 0; i <= Interfaz.Length - 1; i++)
            {
                // "Esquinas" ends hidden and "Back" ends shown. The object named after the
                // captured sheet is hidden and then shown again, so it ends active. Every other
                // entry stays off.
                if (General.NombreLaminaCaptura == Interfaz[i].name || Interfaz[i].name == "Esquinas")
                {
                    Interfaz[i].SetActive(false);
                }

                if (General.NombreLaminaCaptura == Interfaz[i].name || Interfaz[i].name == "Back")
                {
                    Interfaz[i].SetActive(true);
                }
              }

            if (obj != null)
            {
                obj.SetActive(true);
                obj = null;
            }
            contador = 0;
            activadorfoto = false;
        }


        // hideGUI is true during HideGUI's last 0.8 s wait. General.foto is cleared before the
        // coroutine's first yield, so one request starts one run.
        if (!hideGUI && General.foto == true)
        {
            HijoRoot.SetActive(false);
            for (int i = 0; i <= Interfaz.Length - 1; i++)
            {
                Interfaz[i].SetActive(false); ;
            }
            StartCoroutine(HideGUI());
        }


    }

    // Use this for initialization
    void Start () {
        tiempo = Time.time;
        contador = Time.time;
        // The handlers are added here and removed in OnDestroy, so the static events keep no
        // reference to a destroyed object.
        ScreenshotManager.ScreenshotFinishedSaving += ScreenshotSaved;
        ScreenshotManager.ImageFinishedSaving += ImageAssetSaved;
    }

    void OnDestroy()
    {
        ScreenshotManager.ScreenshotFinishedSaving -= ScreenshotSaved;
        ScreenshotManager.ImageFinishedSaving -= ImageAssetSaved;
    }

    IEnumerator HideGUI()
    {
        General.foto = false;
        foreach (Transform child in transform)
        {
            if ( child.name == General.NombreLaminaCaptura )
            {
                print(child.name);
                obj = child.gameObject;
                obj.SetActive(false);
            }
        }

        // Timeline: the save starts 0.5 s after hiding, FotoRealizada shows 0.8 s later, and the
        // restore timer starts 0.8 s after that. The view returns about 4.1 s after the request.
        yield return new WaitForSeconds(.5f);

        StartCoroutine(ScreenshotManager.Save("Privorio", "Privorio", true));
     
        yield return new WaitForSeconds(.8f);
        FotoRealizada.SetActive(true);

        hideGUI = true;
        captura = false;


        yield return new WaitForSeconds(.8f);
        
        hideGUI = false;
        contador = Time.time;
        activadorfoto = true;
    }

    /// <summary>
    /// Our callback to receive the file path when the screenshot is done saving
    /// </summary>
    private void ScreenshotSaved(string path)
    {
        savedScreenshot = true;
    }

    /// <summary>
    /// Our callback to receive the file path when the captured image is done saving
    /// </summary>
    private void ImageAssetSaved(string path)
    {
        // Besides setting the flag, this makes HijoRoot and every Interfaz object active again as
        // soon as the image is saved.
        savedExistingImage = true;
        HijoRoot.SetActive(true);
        for(int i = 0;i<= Interfaz.Length-1;i++)
        {
            Interfaz[i].SetActive(true);
        }
    }
}
