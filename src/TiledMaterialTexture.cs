/*
 * Scrolls the renderer's main texture over time: the X offset uses scrollSpeed2 and the Y offset
 * uses negative scrollSpeed.
 */
using UnityEngine;

public class TiledMaterialTexture : MonoBehaviour
{
	public float scrollSpeed;
	public float scrollSpeed2;

	public void Update() 
	{
		float offsetX = Time.time * scrollSpeed;
		float offsetY = Time.time * scrollSpeed2;

		GetComponent<Renderer>().material.mainTextureOffset = new Vector2 (offsetY, -offsetX);
	}
}
