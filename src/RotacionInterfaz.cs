using UnityEngine;

public class RotacionInterfaz : MonoBehaviour {
	

	
	// Update is called once per frame
	void Update () {
        // Points the forward axis at the camera; Camera.main needs a MainCamera-tagged camera.
        gameObject.transform.LookAt(Camera.main.transform.position);
    }
}
