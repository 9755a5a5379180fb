using UnityEngine;

/// <summary>
/// Sits on the capture region with RenderTextureCamera. It follows the tracked page and, on the
/// first frame a new page is tracked, copies what the region's camera sees into General.imgTextura
/// for texturador and texturadorTower.
/// </summary>
public class Region_Capture : MonoBehaviour
{
	public GameObject ImageTarget;
	public bool capturaVacia;

	void Update ()
	{
		if (ImageTarget == null) {
			return;
		}
		transform.position = ImageTarget.transform.position;
		transform.rotation = ImageTarget.transform.rotation;

		if (capturaVacia && !General.limpio) {
			RenderTexture textura = GameObject.Find ("Render_Texture_Camera").GetComponent<Camera> ().targetTexture;
			RenderTexture.active = textura;
			Texture2D tex = new Texture2D (textura.width, textura.height);
			tex.ReadPixels (new Rect (0, 0, textura.width, textura.height), 0, 0);
			tex.Apply ();
			Destroy (General.imgTextura);
			General.imgTextura = tex;
			General.hayCaptura = true;
			capturaVacia = false;
		}
	}
}
