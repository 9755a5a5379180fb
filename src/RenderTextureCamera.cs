using UnityEngine;

/// <summary>
/// Sits on the capture region. Gives the region's camera a new render texture shaped like the
/// region, x by z, at a fixed width.
/// </summary>
public class RenderTextureCamera : MonoBehaviour
{
	public int ancho = 512;
	RenderTexture textura;

	public void RecalculateTextureSize ()
	{
		Camera camara = GameObject.Find ("Render_Texture_Camera").GetComponent<Camera> ();
		int alto = (int)(ancho * transform.localScale.z / transform.localScale.x);
		// The texture made for the previous page is released before the new one replaces it.
		Destroy (textura);
		camara.targetTexture = textura = new RenderTexture (ancho, alto, 24);
	}
}
