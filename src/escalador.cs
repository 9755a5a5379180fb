/*
 * Shows or hides this object by scale in response to one-shot flags on General, and clears each
 * flag after use. aparecer scales it to 0.8 and clears limpio; desaparecer scales it to zero and
 * sets limpio.
 */
using UnityEngine;

public class escalador : MonoBehaviour {


	// Update is called once per frame
	void Update () {

        if (General.aparecer)
        {
            gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            General.limpio = false;
            General.aparecer = false;
        }

        if (General.desaparecer)
        {
            gameObject.transform.localScale = new Vector3(0f, 0f, 0f);
            General.limpio = true;
            General.desaparecer = false;
        }
    }
}
