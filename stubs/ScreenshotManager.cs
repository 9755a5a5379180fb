// Stand-in for the phone-gallery plug-in that the photo script calls: outside code that can't be
// had here. Save waits for the end of the frame and writes the screen image, blank since nothing
// is rendered, as a bitmap file in a gallery folder under the data folder.
using System;
using System.Collections;
using System.IO;
using UnityEngine;

public static class ScreenshotManager
{
	public static event Action<string> ScreenshotFinishedSaving;
	public static event Action<string> ImageFinishedSaving;

	internal static void Olvidar()
	{
		ScreenshotFinishedSaving = null;
		ImageFinishedSaving = null;
	}

	public static IEnumerator Save(string fileName, string albumName, bool callback)
	{
		yield return new WaitForEndOfFrame();
		string carpeta = Path.Combine(Application.persistentDataPath, albumName);
		Directory.CreateDirectory(carpeta);
		string ruta = Path.Combine(carpeta, fileName + DateTime.Now.ToString("_yyyyMMdd_HHmmss_fff") + ".bmp");
		File.WriteAllBytes(ruta, Bitmap(Screen.width, Screen.height));
		if (callback) ScreenshotFinishedSaving?.Invoke(ruta);
	}

	/// <summary>A blank 24-bit bitmap of the given size.</summary>
	static byte[] Bitmap(int ancho, int alto)
	{
		int fila = (ancho * 3 + 3) / 4 * 4, tamano = 54 + fila * alto;
		byte[] b = new byte[tamano];
		b[0] = (byte)'B';
		b[1] = (byte)'M';
		BitConverter.GetBytes(tamano).CopyTo(b, 2);
		BitConverter.GetBytes(54).CopyTo(b, 10);
		BitConverter.GetBytes(40).CopyTo(b, 14);
		BitConverter.GetBytes(ancho).CopyTo(b, 18);
		BitConverter.GetBytes(alto).CopyTo(b, 22);
		BitConverter.GetBytes((short)1).CopyTo(b, 26);
		BitConverter.GetBytes((short)24).CopyTo(b, 28);
		return b;
	}
}
