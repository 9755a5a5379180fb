using UnityEngine;

/// <summary>
/// Plays the "Escena" clip at half speed.
/// </summary>
public class EscenaReposo : MonoBehaviour 
{

    // Use this for initialization
    void Start() 
    {
        GetComponent<Animation>()["Escena"].speed = 0.5f;
	}
}
