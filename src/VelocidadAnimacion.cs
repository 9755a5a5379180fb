/*
 * Sets an animation's starting time and playback speed when the object starts. The speed is either
 * fixed or re-rolled after each playthrough. The object named "SOL" uses only its Animation
 * component. "Fondo" uses only its Animator. Every other object uses both an Animation clip named
 * nombreAnimacion and an Animator.
 */
using UnityEngine;
using System.Collections;

public class VelocidadAnimacion : MonoBehaviour
{
    public float velocidad;
    public string nombreAnimacion;
    public bool randomSpeed;
    public float velMIN;
    public float velMAX;
    public float tiempoAnimacion;

    // Use this for initialization
    void Start()
    {
            if (gameObject.name == "SOL")
            {
                // Range with equal bounds returns that bound, so the clip always starts at 0.725
                // seconds.
                gameObject.GetComponent<Animation>()[nombreAnimacion].time = Random.Range(0.725f, 0.725f);

                if (randomSpeed == false)
                    gameObject.GetComponent<Animation>()[nombreAnimacion].speed = velocidad;
                else
                    StartCoroutine(Vel());
            }
            else if(gameObject.name != "Fondo")
            {
                gameObject.GetComponent<Animation>()[nombreAnimacion].time = Random.Range(0.725f, 0.725f);
                // Jumps the Animator's current state to 40% of its length; "Fondo" uses 43% below.
                gameObject.GetComponent<Animator>().ForceStateNormalizedTime(0.4f);

                if (randomSpeed == false)
                    gameObject.GetComponent<Animation>()[nombreAnimacion].speed = velocidad;
                else
                    StartCoroutine(Vel());
            }
            else
            {
                gameObject.GetComponent<Animator>().ForceStateNormalizedTime(0.43f);
            }
    }

    /// <summary>
    /// Draws a speed in [velMIN, velMAX] and waits one playthrough at that speed before drawing
    /// again. With tiempoAnimacion 2 and speed 0.5, the wait is 4 seconds.
    /// </summary>
    IEnumerator Vel()
    {
        velocidad = UnityEngine.Random.Range(velMIN, velMAX);
        this.gameObject.GetComponent<Animation>()[nombreAnimacion].speed = velocidad;
        yield return new WaitForSeconds(tiempoAnimacion / velocidad);
        // Starting a fresh coroutine instead of looping makes the re-roll run for the object's
        // whole lifetime.
        StartCoroutine(Vel());
    }
}
