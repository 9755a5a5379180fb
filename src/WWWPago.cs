/*
 * Button handler that opens the inspector-set url with Application.OpenURL.
 */
using UnityEngine;

public class WWWPago : MonoBehaviour 
{
	public string url;
	
	public void Click()
	{
		Application.OpenURL(url);
	}

}
