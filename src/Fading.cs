using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Draws a full-screen fade with OnGUI: alpha moves toward 1 or 0 in the direction fadeDir at
/// fadeSpeed per second and is clamped to 0..1. LoadLevel fades out, waits 0.7 s and loads the
/// scene. DontDestroyOnLoad keeps this object across the load, so OnLevelWasLoaded can then fade
/// back in.
/// </summary>
public class Fading : MonoBehaviour
{

    public Texture2D fadeOutTexture;
    public bool fadeoActivo;
    public float fadeSpeed = 0.8f;

    private int drawDepth = -1000;
    /// <summary>
    /// Fully opaque with direction -1 at start, so the first scene opens with a fade-in.
    /// </summary>
    private float alpha = 1.0f;
    private int fadeDir = -1;

    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    void OnGUI()
    {
        // OnGUI can run more than once per frame, and each call adds its own step with the same
        // deltaTime.
        alpha += fadeDir * fadeSpeed * Time.deltaTime;
        alpha = Mathf.Clamp01(alpha);
        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        GUI.depth = drawDepth;
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), fadeOutTexture);
    }

    /// <summary>
    /// Direction 1 darkens the screen and -1 clears it. The return value is fadeSpeed, which a
    /// caller can use to time its wait.
    /// </summary>
    public float BeginFade(int direction)
    {
        fadeoActivo = true;
        fadeDir = direction;
        return (fadeSpeed);

    }

    void OnLevelWasLoaded()
    {
        BeginFade(-1);
    }

    public void LoadLevel(string escena)
    {
        StartCoroutine(Fadeto(escena));
    }

    IEnumerator Fadeto(string escena)
    {


        // Looks up the object named "Fading" and not this instance, then waits 0.7 s with the
        // screen darkening before loading.
        GameObject.Find("Fading").GetComponent<Fading>().BeginFade(1);
        yield return new WaitForSeconds(0.7f);
        GameObject.Find("Fading").GetComponent<Fading>().fadeoActivo = false;
        SceneManager.LoadScene(escena);
    }

}
