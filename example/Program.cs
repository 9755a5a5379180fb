using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part for the game's opening. It builds the splash scene and what
/// MenuPrincipal holds, runs frames until the menu has loaded, and shows the onboarding and the
/// texts. A first argument (English or Spanish) presses that language's button; a second names the
/// folder where the game saves its files.
/// </summary>
public static class Program
{
	static Text[] textos = new Text[3];
	static GameObject onboarding;

	public static void Main(string[] args)
	{
		if (args.Length > 1) Player.DataPath = args[1];
		Console.WriteLine("Data folder: " + Application.persistentDataPath);

		GameObject fading = new GameObject("Fading");
		fading.AddComponent<Fading>().fadeOutTexture = new Texture2D(1, 1);
		Traduccion traduccion = new GameObject("IDIOMAS").AddComponent<Traduccion>();
		traduccion.Play = new Sprite { name = "Play" };
		traduccion.Jugar = new Sprite { name = "Jugar" };
		GameObject barra = new GameObject("Barra");
		barra.AddComponent<Image>();
		barra.AddComponent<BarraSplash>();
		Player.Scene("MenuPrincipal", Menu);

		Console.WriteLine("Scene: splash");
		string escena = Application.loadedLevelName;
		while (Application.loadedLevelName != "MenuPrincipal")
		{
			Player.Frame();
			if (Application.loadedLevelName != escena) Console.WriteLine("Scene: " + Application.loadedLevelName);
			escena = Application.loadedLevelName;
		}
		Player.Run(1);
		Mostrar();

		if (args.Length > 0)
		{
			string boton = args[0] == "English" ? "BTN-English" : "BTN-Espanol";
			Console.WriteLine("Press " + boton);
			GameObject.Find(boton).GetComponent<BotonCambioIdioma>().Click();
			Player.Frame();
			Mostrar();
			Console.WriteLine("TipsIniciales.txt: " + File.ReadAllLines(Path.Combine(Application.persistentDataPath, "TipsIniciales.txt"))[0]);
		}
	}

	/// <summary>What MenuPrincipal holds for the opening.</summary>
	static void Menu()
	{
		GameObject canvas = new GameObject("CanvasOnboard");
		onboarding = new GameObject("Onboarding");
		onboarding.transform.parent = canvas.transform;
		canvas.AddComponent<CargaInicialTips>().obj = onboarding;
		new GameObject("PLAY").AddComponent<Image>();
		new GameObject("BTN-Espanol").AddComponent<BotonCambioIdioma>();
		new GameObject("BTN-English").AddComponent<BotonCambioIdioma>();
		int[] ids = { 0, 4, 14 };
		for (int i = 0; i < ids.Length; i++)
		{
			textos[i] = new GameObject("Texto" + ids[i]).AddComponent<Text>();
			textos[i].gameObject.AddComponent<Traducir>().id = ids[i];
		}
	}

	static void Mostrar()
	{
		Console.WriteLine("Onboarding shown: " + onboarding.activeSelf);
		Console.WriteLine("PLAY: " + GameObject.Find("PLAY").GetComponent<Image>().sprite);
		foreach (Text texto in textos) Console.WriteLine("  " + texto.text);
	}
}
