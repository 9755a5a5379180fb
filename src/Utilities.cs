/*
 * Coroutine helpers for StartCoroutine: one only waits t seconds, and the other waits t seconds
 * and then runs the given action.
 */
using System;
using System.Collections;
using UnityEngine;

public class Utilities : MonoBehaviour
{
    public static IEnumerator WaitForSeconds(float t)
    {
        yield return new WaitForSeconds(t);
    }

    public static IEnumerator WaitForSecondsAnd(float t, Action action)
    {
        yield return new WaitForSeconds(t);
        action();
    }

}
