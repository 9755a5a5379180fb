using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Loading screen that reads the target scene from General.EscenaPulsada and shows a matching
/// chapter image. It destroys the "SonidoGeneral(Clone)" object, loads the scene additively in a
/// coroutine, and when the load is done shows back and done and hides loading.
/// </summary>
public class PantallaCargaLoad : MonoBehaviour
{

    public string Escena;
    public GameObject back;
    public GameObject done;
    public GameObject loading;
    private Image textura;
    private Image textura2;
    private float loadProgress;
    private float loadingComplete;
    private AsyncOperation async;
    public Sprite StoneTown;
    public Sprite Greenland;
    public Sprite Waterville;
    public Sprite CloudKingdom;
    public Sprite Custom;
    public Sprite Firecity;

    private GameObject sonido;
    private float valor;
    private float referencia = 10;

    // Use this for initialization
    void Start()
    {
        textura = this.gameObject.GetComponent<Image>();

        // The sound object is destroyed and General.sonidoGeneral is cleared in the same step.
        sonido = GameObject.Find("SonidoGeneral(Clone)");
        Destroy(sonido);
        General.sonidoGeneral = false;

        // A scene name outside the six checked below keeps the image's current sprite.
        Escena = General.EscenaPulsada;
        if (Escena == "CloudKingdomChapter1")
        {
            textura.sprite = CloudKingdom;
        }
        if(Escena == "StoneTownChapter1")
        {
            textura.sprite = StoneTown;
        }
        if (Escena == "GreenlandChapter1")
        {
            textura.sprite = Greenland;
        }
        if (Escena == "WatervilleChapter1")
        {
            textura.sprite = Waterville;
        }
        if (Escena == "CustomChapter1")
        {
            textura.sprite = Custom;
        }
        if (Escena == "FirecityChapter1")
        {
            textura.sprite = Firecity;
        }


        StartCoroutine(loadAsync());
    }


    IEnumerator loadAsync()
    {
        // Additive loading keeps this screen's objects alongside the new scene, so back, done and
        // loading can still be switched after the load.
        AsyncOperation operation = Application.LoadLevelAdditiveAsync(Escena);

        while (operation.isDone == false)
        {
            // Yielding a bool waits one frame, so the loop checks isDone once per frame until the
            // load finishes.
            yield return operation.isDone;
        }
        back.SetActive(true);
        done.SetActive(true);
        loading.SetActive(false);
    }
}
