using UnityEngine;
using System.Collections;


public class GetTexture : MonoBehaviour {

	Camera RenderTextureCamera;//usada para pintar y crear textura a partir de la camara


	public static bool verde;//solo pinta en verde
	Texture2D textura;//textura que se crea
	public Material material;//material al que se le aplica la textura que se crea 
	public bool estado;//usado en otros scripts

	GameObject obj;//objeto que encaja con el marcador
	void   Start () 
	{
		obj=GameObject.Find("Render_Texture_Camera");


	}




	/// <summary>
	/// Coroutine; start it with StartCoroutine. Clearing the texture first keeps the previous
	/// capture from showing during the wait.
	/// </summary>
	public IEnumerator test(){
		material.mainTexture = null;



		yield return new WaitForSeconds (.6f);//este tiempo en el que el texto permanece desprendido del plano permite una imagen visual con duracion suficiente, si es menor se recortaria la duracion de la imagen din

		// ReadPixels copies from RenderTexture.active, so the camera's target texture must be made
		// active before reading.
		RenderTexture.active = obj.GetComponent<Camera>().targetTexture;

		// The previous capture's texture is released before a new one takes its place.
		Destroy(textura);
		Texture2D tex = textura = new Texture2D(obj.GetComponent<Camera>().targetTexture.width, obj.GetComponent<Camera>().targetTexture.height);//crea la ext. con los dos param anteriores


		tex.ReadPixels(new Rect(0, 0, obj.GetComponent<Camera>().targetTexture.width, obj.GetComponent<Camera>().targetTexture.height), 0, 0);//inserta las texturas de la imagen a capturar en ortho de la cama,como se ve entera la aplano completo uno a uno en tex.

		// Without Apply the copied pixels never reach the GPU and the material shows nothing new.
		tex.Apply();//aplica la textura

		material.mainTexture =tex;//le pone al material esa textura

		// Assumes the camera object has a parent with a MeshRenderer.
		obj.transform.parent.GetComponent<MeshRenderer>().enabled=false;//se desactiva el renderer del objeto padre
	}






}
