/*
 * Checks the splash screens, the main menu's language choice and the scene buttons against the
 * test player. The constructor places a Fading object and registers MenuPrincipal so that each
 * load of it only increments cargas. Tests that need the menu's real contents call Lanzar, which
 * resets the player onto the same data folder and rebuilds the menu through Menu. Other scenes are
 * registered with Player.Scene and built by their callback when loaded.
 */
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Host
{
	int cargas;
	Sprite play = new Sprite(), jugar = new Sprite();
	GameObject onboard;
	Text skip;
	BotonCambioIdioma ingles;

	public MenuTests()
	{
		Obj("Fading").AddComponent<Fading>();
		// Loading MenuPrincipal only counts here, so a test can tell whether the splash loaded it
		// exactly once.
		Player.Scene("MenuPrincipal", () => cargas++);
	}

	[Fact]
	public void Job01_BarFillsThenLoadsTheMenuOnce()
	{
		Image barra = With<Image>("Barra");
		barra.gameObject.AddComponent<BarraSplash>();
		// The bar is about half full at 1 s and full by 2.05 s, when the fade starts; the menu
		// loads 0.75 s later, and further time loads nothing more.
		Player.Run(1f);
		Assert.InRange(barra.fillAmount, 0.45f, 0.55f);
		Player.Run(1.05f);
		Assert.Equal(1f, barra.fillAmount);
		Assert.True(GameObject.Find("Fading").GetComponent<Fading>().fadeoActivo);
		Assert.Equal(0, cargas);
		Player.Run(0.75f);
		Assert.Equal(1, cargas);
		Player.Run(1.5f);
		Assert.Equal(1, cargas);
		Assert.NotNull(GameObject.Find("Fading"));
	}

	[Fact]
	public void Job02_AnimatedSplashRunsItsSheetThenLoadsTheMenuOnce()
	{
		Sprite[] s = { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
		GameObject marco = Obj("Marco");
		Animator anim = marco.AddComponent<Animator>();
		// The Animator starts off; the sprite sheet switches it on by the third sprite.
		anim.enabled = false;
		Image relleno = With<Image>("Relleno", marco);
		relleno.fillAmount = 0;
		Image img = With<Image>("Splash");
		AudioSource audio = img.gameObject.AddComponent<AudioSource>();
		AnimatedTexture at = img.gameObject.AddComponent<AnimatedTexture>();
		at.sprites1 = s[0];
		at.sprites2 = s[1];
		at.sprites3 = s[2];
		at.sprites4 = s[3];
		at.mat = new Material();
		at.imagen = relleno;
		// The sprites change by about 0.5, 1.2, 2.2 and 3.05 s, and the fill reaches 1 by the last
		// one.
		Player.Run(0.5f);
		Assert.True(audio.isPlaying);
		Assert.Same(s[0], img.sprite);
		Player.Run(0.7f);
		Assert.Same(s[1], img.sprite);
		Player.Run(1f);
		Assert.Same(s[2], img.sprite);
		Assert.True(anim.enabled);
		Assert.InRange(relleno.fillAmount, 0.2f, 0.5f);
		Player.Run(0.85f);
		Assert.Same(s[3], img.sprite);
		Assert.Equal(1f, relleno.fillAmount);
		// Unity's == on Vector3 compares within a small tolerance, so float rounding in the
		// sheet's offset and scale does not fail the check.
		Assert.True(new Vector3(0.25f, 0, 0) == at.mat.GetTextureOffset("_MainTex"));
		Assert.True(new Vector3(1 / 24f, 1, 0) == at.mat.GetTextureScale("_MainTex"));
		Player.Run(0.5f);
		Assert.False(at.done);
		Player.Run(2f);
		Assert.Equal(1, cargas);
	}

	void Menu()
	{
		Traduccion t = Obj("IDIOMAS").AddComponent<Traduccion>();
		t.Play = play;
		t.Jugar = jugar;
		With<Image>("PLAY");
		onboard = Obj("Onboarding");
		onboard.SetActive(false);
		Obj("CanvasOnboard").AddComponent<CargaInicialTips>().obj = onboard;
		skip = With<Text>("Skip");
		skip.gameObject.AddComponent<Traducir>().id = 14;
		ingles = Obj("BTN-English").AddComponent<BotonCambioIdioma>();
	}

	void Lanzar()
	{
		// Resets all player state but keeps carpeta as the data path, so the tips file written by
		// an earlier launch is read again; two frames let the new scene's scripts set up and apply
		// the language.
		Player.Reset();
		Player.DataPath = carpeta;
		Player.Scene("MenuPrincipal", Menu);
		Application.LoadLevel("MenuPrincipal");
		Player.Frame();
		Player.Frame();
	}

	[Fact]
	public void Job03_FirstLaunchAsksTheLanguageAndTheNextComesBackInIt()
	{
		// The selected language is static and is cleared so that the first launch finds none.
		CargaInicialTips.idiomaseleccionado = null;
		string ruta = Path.Combine(carpeta, "TipsIniciales.txt");
		Lanzar();
		Assert.True(onboard.activeSelf);
		// The first launch writes TipsIniciales.txt in the data folder and shows onboarding in
		// Spanish.
		Assert.True(File.Exists(ruta));
		Assert.Equal("SALTAR", skip.text);
		Assert.Same(jugar, GameObject.Find("PLAY").GetComponent<Image>().sprite);

		ingles.Click();
		Player.Frame();
		Assert.Equal("SKIP", skip.text);
		Assert.Same(play, GameObject.Find("PLAY").GetComponent<Image>().sprite);
		// Choosing English stores the language name on the file's first line, which the next
		// launch reads in order to skip onboarding.
		Assert.Equal("English", File.ReadAllLines(ruta)[0]);

		Lanzar();
		Assert.False(onboard.activeSelf);
		Assert.Equal("SKIP", skip.text);
		Assert.Same(play, GameObject.Find("PLAY").GetComponent<Image>().sprite);

		// A first line in neither language leaves the language as it was.
		File.WriteAllText(ruta, "Frances\n");
		Lanzar();
		Assert.False(onboard.activeSelf);
		Assert.Equal("Spanish", Traduccion.lenguaje);
		Assert.Equal("SALTAR", skip.text);
	}

	[Fact]
	public void Job04_ChapterGoesThroughTheLoadingScreen()
	{
		Sprite piedra = new Sprite();
		GameObject sonido = Obj("SonidoGeneral");
		Player.Prefab(sonido);
		// A music clone kept across loads, which the chapter path is expected to remove along with
		// the flag.
		Object.DontDestroyOnLoad(Object.Instantiate(sonido));
		General.sonidoGeneral = true;
		General.NombreLaminaCaptura = "ST_T1L1";
		PantallaCargaLoad carga = null;
		Player.Scene("PantallaDeCarga", () =>
		{
			carga = With<Image>("Pantalla").gameObject.AddComponent<PantallaCargaLoad>();
			carga.StoneTown = piedra;
			carga.back = Obj("Back");
			carga.done = Obj("Done");
			carga.back.SetActive(false);
			carga.done.SetActive(false);
			carga.loading = Obj("Loading");
		});
		Player.Scene("StoneTownChapter1", () => Obj("Capitulo"));
		CargaEscenaFadeo boton = Obj("Boton").AddComponent<CargaEscenaFadeo>();
		boton.nombreEscena = "StoneTownChapter1";
		boton.asyn = "si";
		Player.Frame();
		boton.Pulsacion();
		// The press clears the capture sheet name and records the target scene before any load.
		Assert.Equal("", General.NombreLaminaCaptura);
		Assert.Equal("StoneTownChapter1", General.EscenaPulsada);
		Player.Run(0.9f);
		// By 0.9 s the loading screen is current, yet the chapter's objects exist as well, and
		// back and done are shown in place of loading.
		Assert.Equal("PantallaDeCarga", Application.loadedLevelName);
		Assert.Same(piedra, carga.GetComponent<Image>().sprite);
		Assert.Null(GameObject.Find("SonidoGeneral(Clone)"));
		Assert.False(General.sonidoGeneral);
		Assert.NotNull(GameObject.Find("Capitulo"));
		Assert.NotNull(GameObject.Find("Pantalla"));
		Assert.True(carga.back.activeSelf && carga.done.activeSelf);
		Assert.False(carga.loading.activeSelf);

		boton = Obj("Directo").AddComponent<CargaEscenaFadeo>();
		boton.nombreEscena = "StoneTownChapter1";
		// An empty asyn skips the loading screen: the chapter loads by 0.75 s and the screen's
		// objects are gone.
		boton.asyn = "";
		boton.Pulsacion();
		Player.Run(0.75f);
		Assert.Equal("StoneTownChapter1", Application.loadedLevelName);
		Assert.Null(GameObject.Find("Pantalla"));
	}

	[Fact]
	public void Job05_SceneButtonsLoadTheirScenes()
	{
		Obj("Chrom").AddComponent<CargaEscena>().NombreEscena = "MenuJuegos";
		GameObject boton = Obj("Boton");
		boton.AddComponent<CargaEscena>().NombreEscena = "MenuJuegos";
		Player.Frame();
		// The Chrom button opens a web address instead of loading its scene.
		Player.Click(GameObject.Find("Chrom"));
		Player.Frame();
		Assert.StartsWith("http://", Player.Url);
		Assert.Equal("", Application.loadedLevelName);
		Player.Click(boton);
		Player.Frame();
		Assert.Equal("MenuJuegos", Application.loadedLevelName);

		GameObject isla = Solid("Isla");
		isla.AddComponent<click1>();
		Player.Frame();
		// A tap on the island loads Greenland1, with nothing set on click1.
		Player.Tap(isla);
		Player.Frame();
		Assert.Equal("Greenland1", Application.loadedLevelName);

		GameObject sonido = Obj("SonidoGeneral(Clone)");
		Object.DontDestroyOnLoad(sonido);
		General.sonidoGeneral = true;
		Player.Scene("PantallaDeCarga", () => With<Image>("Cargando").gameObject.AddComponent<CargaAsync>());
		Obj("Volver").AddComponent<CargaScene>();
		CargaEscenaFadeo capitulo = Obj("Capitulo").AddComponent<CargaEscenaFadeo>();
		capitulo.nombreEscena = "GreenlandChapter1";
		capitulo.asyn = "si";
		Player.Frame();
		capitulo.Pulsacion();
		Player.Run(0.9f);
		Assert.True(sonido == null);
		Assert.False(General.sonidoGeneral);
		Assert.Equal("GreenlandChapter1", Application.loadedLevelName);
	}

	[Fact]
	public void Job06_InstructionsOpenFromAChapterAndGoBackToIt()
	{
		// Cleared so that no chapter from an earlier test is remembered.
		General.NombreEscenaActual = null;
		Player.Scene("StoneTownChapter1", () => Obj("Ayuda").AddComponent<CargaInstrucciones>());
		Player.Scene("Instrucciones", () =>
		{
			Obj("Atras").AddComponent<CargaInstrucciones>();
			Obj("Volver").AddComponent<CargaScene>();
		});
		Application.LoadLevel("StoneTownChapter1");
		// Both Atras and Volver must return to the chapter the help was opened from.
		foreach (string atras in new[] { "Atras", "Volver" })
		{
			Player.Run(0.1f);
			Player.Click(GameObject.Find("Ayuda"));
			Player.Run(0.8f);
			Assert.Equal("Instrucciones", Application.loadedLevelName);
			Player.Click(GameObject.Find(atras));
			Player.Run(0.8f);
			Assert.Equal("StoneTownChapter1", Application.loadedLevelName);
		}
	}

	static ShowIfFirstTime Cubierta()
	{
		ShowIfFirstTime s = Obj("Cubierta").AddComponent<ShowIfFirstTime>();
		s.canvasGroup = s.gameObject.AddComponent<CanvasGroup>();
		return s;
	}

	[Fact]
	public void Job09_OverlayShowsOnFirstStartOnlyAndHiddenTakesNoTouch()
	{
		ShowIfFirstTime s = Cubierta();
		Player.Frame();
		// On a first start the overlay is fully shown and takes touch; HideCanvas hides it and
		// stores the key, so the next overlay starts hidden.
		Assert.Equal(1f, s.canvasGroup.alpha);
		Assert.True(s.canvasGroup.interactable && s.canvasGroup.blocksRaycasts);
		s.HideCanvas();
		Assert.Equal(0f, s.canvasGroup.alpha);
		Assert.False(s.canvasGroup.interactable || s.canvasGroup.blocksRaycasts);
		Assert.True(PlayerPrefs.HasKey("hasAlreadyBeenInMenu"));

		s = Cubierta();
		Player.Frame();
		Assert.Equal(0f, s.canvasGroup.alpha);
		Assert.False(s.canvasGroup.interactable || s.canvasGroup.blocksRaycasts);

		Obj("SinCubierta").AddComponent<ShowIfFirstTime>();
		Player.Frame();
		// After a frame with a ShowIfFirstTime that has no CanvasGroup, the key is no longer set.
		Assert.False(PlayerPrefs.HasKey("hasAlreadyBeenInMenu"));
	}

	[Fact]
	public void Job10_StoreAndWebLinksOpenTheirAddresses()
	{
		PlayStore tienda = Obj("Tienda").AddComponent<PlayStore>();
		tienda.url = "org.example.juego";
		tienda.Click();
		// Store links get the market details prefix, while web links open as given.
		Assert.Equal("market://details?id=org.example.juego", Player.Url);
		WWWPago pago = Obj("Pago").AddComponent<WWWPago>();
		pago.url = "https://example.org/pago";
		pago.Click();
		Assert.Equal("https://example.org/pago", Player.Url);
	}

	[Fact]
	public void Job11_MuteSwapsTheIconAndOneMusicCloneLivesOn()
	{
		// Both flags are static and start cleared.
		General.mute = false;
		General.sonidoGeneral = false;
		Sprite on = new Sprite(), off = new Sprite();
		Image Icono()
		{
			MuteGeneral m = With<Image>("Mute").gameObject.AddComponent<MuteGeneral>();
			m.sprite = on;
			m.spriteOff = off;
			return m.GetComponent<Image>();
		}
		Image icono = Icono();
		GameObject musica = Obj("SonidoGeneral");
		musica.AddComponent<AudioSource>();
		musica.AddComponent<Musica>();
		Player.Prefab(musica);
		GameObject sonido = Obj("Sonido", Obj("Raiz"));
		sonido.AddComponent<SonidoSinFin>().prefabSonido = musica;
		Player.Run(0.1f);
		Assert.Same(on, icono.sprite);
		// Before any activador exists, no music clone has been made.
		Assert.Equal(0, sonido.transform.childCount);

		icono.GetComponent<MuteGeneral>().Click();
		Assert.True(General.mute && AudioListener.pause);
		Assert.Equal(0f, AudioListener.volume);
		Assert.Same(off, icono.sprite);
		// An icon made while muted shows the off sprite from its first frame.
		Image otro = Icono();
		Player.Frame();
		Assert.Same(off, otro.sprite);
		icono.GetComponent<MuteGeneral>().Click();
		Assert.False(General.mute || AudioListener.pause);
		Assert.Equal(1f, AudioListener.volume);
		Assert.Same(on, icono.sprite);

		Obj("Activador").AddComponent<ActivadorSonido>();
		Player.Run(0.1f);
		// An ActivadorSonido makes SonidoSinFin place one playing clone of the prefab under
		// Sonido.
		Assert.Equal(1, sonido.transform.childCount);
		Transform clon = sonido.transform.GetChild(0);
		Assert.Equal("SonidoGeneral(Clone)", clon.name);
		Assert.True(clon.GetComponent<AudioSource>().isPlaying);

		Player.Scene("Otra", () => Obj("Activador").AddComponent<ActivadorSonido>());
		Application.LoadLevel("Otra");
		Player.Run(0.1f);
		// After another scene loads with a new activador, Sonido survives and keeps its single
		// clone instead of gaining a second one.
		Assert.True(General.sonidoGeneral);
		Assert.NotNull(GameObject.Find("Sonido"));
		Assert.Equal(1, sonido.transform.childCount);
		Assert.Same(clon, sonido.transform.GetChild(0));
	}
}
