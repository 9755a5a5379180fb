/*
 * Hides its own GameObject whenever OnClick is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class DescativarGameObjectRock : MonoBehaviour
{

	void OnClick()
    {
        // Inactive objects stop rendering and receiving Unity callbacks until reactivated.
        gameObject.SetActive(false);
    }
}
