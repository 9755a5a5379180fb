/*
 * Unit tests drive the page, capture, photo and touch components through the Host harness. Each
 * test builds GameObjects with Obj or Solid, attaches the components under test, and moves time
 * forward with Player.Frame and Player.Run. It changes a page's tracking state through
 * Player.Status, then checks which objects are active, scales and positions, textures and static
 * General fields. Pagina keeps the most recent page in itb, so Ver always acts on that page; a
 * test that drives an earlier page keeps it in a local and calls Player.Status on it directly.
 */
using System.IO;
using UnityEngine;
using Vuforia;
using Xunit;

public class PageTests : Host
{
	/// <summary>
	/// The camera's parent object; tests compare its scale, position and Region_Capture with the
	/// tracked page.
	/// </summary>
	GameObject region;
	Camera camara;
	ImageTargetBehaviour itb;

	public PageTests()
	{
		// xUnit builds a new instance for each Fact, so this runs before every test and keeps
		// these static flags from carrying over from an earlier one.
		General.hayCaptura = General.aparecer = General.foto = false;
		camara = Region();
		// Region() must return a camera that has a parent, or this line fails before any test body
		// runs.
		region = camara.transform.parent.gameObject;
	}

	/// <summary>A page seen through the camera, with its handler.</summary>
	T Pagina<T>(string nombre, float ancho, float alto) where T : Component, new() =>
		(itb = Pagina(nombre, ancho, alto)).gameObject.AddComponent<T>();

	/// <summary>
	/// True maps to TRACKED and false to NOT_FOUND, always on the last page made by Pagina; the
	/// DETECTED case is set through Player.Status directly.
	/// </summary>
	void Ver(bool visto) => Player.Status(itb, visto ? TrackableBehaviour.Status.TRACKED : TrackableBehaviour.Status.NOT_FOUND);

	/// <summary>The child's colouring: the colour on the left half, white on the right.</summary>
	static Texture2D Dibujo(Color c)
	{
		// Two pixels wide, so a capture that keeps left-right order shows c at x 0 and white in
		// its last column, as Job14 checks.
		Texture2D t = new Texture2D(2, 1);
		t.SetPixel(0, 0, c);
		t.SetPixel(1, 0, Color.white);
		return t;
	}

	/// <summary>
	/// On finding the 200 by 100 page, the object named like the page shows and the other hides.
	/// The region scales to (20, 1, 10) and the render texture takes a 2:1 shape. On losing it, the
	/// child renderers go off at once, and after a frame the character's scale is zero. Finding it
	/// again restores a scale of 0.8.
	/// </summary>
	[Fact]
	public void Job13_PageFoundShowsItsObjectAndFitsTheRegionLostHidesIt()
	{
		GameObject t1 = Obj("ST_T1L1"), t2 = Obj("ST_T2L1");
		// t1 starts inactive, so its activation can only come from the handler.
		t1.SetActive(false);
		Pagina<DefaultTrackableEventHandlerVarias>("ST_T1L1", 200, 100).objetosEscena = new[] { t1, t2 };
		MeshRenderer malla = Obj("Malla", itb.gameObject).AddComponent<MeshRenderer>();
		Collider col = malla.gameObject.AddComponent<Collider>();
		// Both start off, so the check after finding shows the handler turned them on.
		malla.enabled = col.enabled = false;
		GameObject personaje = Obj("Personaje");
		personaje.AddComponent<escalador>();
		ActivarParticulas ap = personaje.AddComponent<ActivarParticulas>();
		GameObject esquinas = ap.Esquinas = Obj("Esquinas"), chispas = Obj("Chispas");
		ap.particulas = new[] { chispas };
		// Before any tracking, the first frame leaves the corners shown and the sparks hidden.
		Player.Frame();
		Assert.True(esquinas.activeSelf);
		Assert.False(chispas.activeSelf);

		Ver(true);
		Player.Frame();
		Assert.True(t1.activeSelf);
		Assert.False(t2.activeSelf);
		Assert.Equal(new Vector3(20, 1, 10), region.transform.localScale);
		Assert.Equal(camara.targetTexture.width, 2 * camara.targetTexture.height);
		Assert.Same(itb.gameObject, region.GetComponent<Region_Capture>().ImageTarget);
		Assert.True(malla.enabled && col.enabled);
		Assert.False(General.limpio);
		Assert.Equal("ST_T1L1", General.NombreLaminaCaptura);
		Assert.False(esquinas.activeSelf);
		Assert.True(chispas.activeSelf);

		Ver(false);
		// Checked before Player.Frame: losing the page disables the renderer and collider inside
		// the status change itself.
		Assert.False(malla.enabled || col.enabled);
		Player.Frame();
		Assert.Equal(Vector3.zero, personaje.transform.localScale);
		Assert.True(General.limpio);
		Assert.True(esquinas.activeSelf);

		Ver(true);
		Player.Frame();
		Assert.Equal(Vector3.one * 0.8f, personaje.transform.localScale);
	}

	/// <summary>
	/// Two pages share Zoe and the tower. Finding ST_T1L1 captures the picture drawn into the
	/// camera texture and puts it on Zoe's first two meshes. Later, DETECTED on the square ST_T2L1
	/// page captures again and paints only the tower's roof material, while Zoe keeps the first
	/// capture.
	/// </summary>
	[Fact]
	public void Job14_TheColouredPageIsCapturedOnceFoundAndPaintsTheCharacters()
	{
		GameObject zoe = Obj("ST_T1L1"), torre = Obj("ST_T2L1");
		Pagina<DefaultTrackableEventHandlerVarias>("ST_T2L1", 100, 100).objetosEscena = new[] { zoe, torre };
		ImageTargetBehaviour segunda = itb;
		Pagina<DefaultTrackableEventHandlerVarias>("ST_T1L1", 200, 100).objetosEscena = new[] { zoe, torre };
		// Gives the page a position away from the origin, so the check that the region follows it
		// means something.
		itb.transform.position = new Vector3(3, 0, 1);
		texturador tx = zoe.AddComponent<texturador>();
		tx.NombreMalla = "Zoe";
		// With a count of 2, Zoe0 and Zoe1 get the capture and Zoe2 keeps no texture.
		tx.contadorMallas = 2;
		Renderer[] mallas = new Renderer[3];
		for (int i = 0; i < 3; i++) mallas[i] = Obj("Zoe" + i, zoe).AddComponent<MeshRenderer>();
		Material tejado = new Material();
		torre.AddComponent<texturadorTower>().Malla = tejado;
		GetTexture gt = Obj("Lienzo").AddComponent<GetTexture>();
		gt.material = new Material();
		Player.Frame();

		Ver(true);
		// Drawn before the frame, so the capture taken in that frame reads this picture.
		Graphics.Blit(Dibujo(Color.red), camara.targetTexture);
		Player.Frame();
		Texture2D cap = General.imgTextura;
		Assert.Equal(Color.red, cap.GetPixel(0, 0));
		Assert.Equal(Color.white, cap.GetPixel(cap.width - 1, 0));
		Assert.Same(cap, mallas[0].material.mainTexture);
		Assert.Same(cap, mallas[1].material.mainTexture);
		Assert.Null(mallas[2].material.mainTexture);
		Assert.False(General.hayCaptura);
		Assert.Equal(itb.transform.position, region.transform.position);

		Color azul = new Color(0, 0, 1);
		int ancho = camara.targetTexture.width;
		Ver(false);
		Player.Status(segunda, TrackableBehaviour.Status.DETECTED);
		// After DETECTED on the 100 by 100 page, the texture's height equals the old width of the
		// 2:1 texture.
		Assert.Equal(ancho, camara.targetTexture.height);
		Graphics.Blit(Dibujo(azul), camara.targetTexture);
		Player.Frame();
		Assert.Equal(azul, ((Texture2D)tejado.mainTexture).GetPixel(0, 0));
		Assert.False(General.hayCaptura);
		Assert.Same(cap, mallas[0].material.mainTexture);

		// The coroutine leaves the material empty at 0.5 s. By 0.7 s it holds the blue capture,
		// and the region's MeshRenderer is off.
		gt.StartCoroutine(gt.test());
		Player.Run(0.5f);
		Assert.Null(gt.material.mainTexture);
		Player.Run(0.2f);
		Assert.Equal(azul, ((Texture2D)gt.material.mainTexture).GetPixel(0, 0));
		Assert.False(region.GetComponent<MeshRenderer>().enabled);
	}

	[Fact]
	public void PageCasesTheJobTestsDoNotTake()
	{
		// Cleared so the Null check below shows that this test made no capture.
		General.imgTextura = null;
		Pagina<DefaultTrackableEventHandlerVarias>("ST_preview", 200, 100).objetosEscena = new GameObject[0];
		OcultarInterfazstonetown oc = Obj("Interfaz").AddComponent<OcultarInterfazstonetown>();
		(oc.object1, oc.object2, oc.object3, oc.object4) = (Obj("1"), Obj("2"), Obj("3"), Obj("4"));
		ActivarCollider ac = Obj("Arbol").AddComponent<ActivarCollider>();
		ac.cajas = new GameObject[12];
		// Twelve boxes, each with a Rigidbody; the checks use only the last one.
		for (int i = 0; i < 12; i++) (ac.cajas[i] = Obj("Caja" + i)).AddComponent<Rigidbody>();
		Obj("Personaje").AddComponent<escalador>();
		Player.Frame();
		Assert.True(oc.object1.activeSelf);

		// Lost before a frame has passed: nothing is captured until the page is seen again.
		Ver(true);
		Ver(false);
		Player.Frame();
		Assert.Null(General.imgTextura);
		Rigidbody caja = ac.cajas[11].GetComponent<Rigidbody>();
		// While the page has not been held for a frame, the boxes stay kinematic.
		Assert.True(caja.isKinematic);
		Ver(true);
		Player.Frame();
		Assert.NotNull(General.imgTextura);
		// A real find hides the interface objects; object1 and object4 are checked.
		Assert.False(oc.object1.activeSelf || oc.object4.activeSelf);

		// The tree's boxes blink off once, then fall under strong gravity until the page is lost.
		Player.Run(3 / 60f);
		Assert.False(caja.gameObject.activeSelf);
		Player.Frame();
		Assert.True(caja.gameObject.activeSelf && caja.useGravity);
		Assert.False(caja.isKinematic);
		// The strong gravity is exactly -100 on y while the page stays found.
		Assert.Equal(-100, Physics.gravity.y);
		Ver(false);
		Player.Frame();
		Assert.True(caja.isKinematic);

		// Two pages in one scene: each handler follows its own page, not the one that updates last.
		GameObject a = Obj("A"), b = Obj("B");
		// A is 200 by 100 and B is 100 by 300. A is tracked and lost before B is found, so B's
		// find must not pick up A's objects, scale or name.
		Pagina<DefaultTrackableEventHandlerVarias>("A", 200, 100).objetosEscena = new[] { a, b };
		ImageTargetBehaviour paginaA = itb;
		Pagina<DefaultTrackableEventHandlerVarias>("B", 100, 300).objetosEscena = new[] { a, b };
		Player.Frame();
		Player.Status(paginaA, TrackableBehaviour.Status.TRACKED);
		Player.Frame();
		Player.Status(paginaA, TrackableBehaviour.Status.NOT_FOUND);
		Player.Frame();
		Ver(true);
		Color verde = new Color(0, 1, 0);
		Graphics.Blit(Dibujo(verde), camara.targetTexture);
		Player.Frame();
		Assert.True(b.activeSelf);
		Assert.False(a.activeSelf);
		// The 100 by 300 page gives (10, 1, 30), the same pattern as (20, 1, 10) for 200 by 100.
		Assert.Equal(new Vector3(10, 1, 30), region.transform.localScale);
		Assert.Equal(verde, General.imgTextura.GetPixel(0, 0));
		Assert.Equal("B", General.NombreLaminaCaptura);
		Ver(false);
		Player.Frame();
		Player.Status(paginaA, TrackableBehaviour.Status.TRACKED);
		Player.Frame();
		Assert.True(a.activeSelf);
		Assert.False(b.activeSelf);
		Assert.Equal(new Vector3(20, 1, 10), region.transform.localScale);
		Assert.Equal("A", General.NombreLaminaCaptura);
	}

	/// <summary>
	/// With the capture name ST_T1L1, clicking the photo button hides the root, the interface child
	/// of that name and all four buttons, but not ST_T2L1. At 1.4 s the "done" object shows and
	/// exactly one file exists under carpeta. At 4.2 s the "done" object hides, and the root, the
	/// child and the first two buttons come back, while Esquinas and Flash stay hidden.
	/// </summary>
	[Fact]
	public void Job15_PhotoHidesTheInterfaceSavesAndBringsItBack()
	{
		General.NombreLaminaCaptura = "ST_T1L1";
		GameObject root = Obj("HijoRoot"), hecha = Obj("FotoRealizada"), interfaz = Obj("Interfaz");
		hecha.SetActive(false);
		Fotografia f = interfaz.AddComponent<Fotografia>();
		GameObject hijo = Obj("ST_T1L1", interfaz), otro = Obj("ST_T2L1", interfaz);
		GameObject[] botones = { Obj("ST_T1L1"), Obj("Back"), Obj("Esquinas"), Obj("Flash") };
		f.HijoRoot = root;
		f.FotoRealizada = hecha;
		f.Interfaz = botones;
		GameObject boton = Obj("Foto");
		boton.AddComponent<Foto>();
		Player.Frame();
		Player.Click(boton);
		Player.Frame();
		Assert.False(root.activeSelf || hijo.activeSelf);
		Assert.True(otro.activeSelf);
		Assert.All(botones, b => Assert.False(b.activeSelf));

		Player.Run(1.4f);
		Assert.True(hecha.activeSelf);
		string foto = Assert.Single(Directory.GetFiles(carpeta, "*", SearchOption.AllDirectories));
		// The saved file's name starts with the name of the folder that holds it.
		Assert.StartsWith(Path.GetFileName(Path.GetDirectoryName(foto)), Path.GetFileName(foto));

		Player.Run(2.6f);
		// At 4.0 s in total the interface is still hidden; it comes back only by 4.2 s.
		Assert.False(root.activeSelf);
		Player.Run(0.2f);
		Assert.False(hecha.activeSelf);
		Assert.True(root.activeSelf && hijo.activeSelf && botones[0].activeSelf && botones[1].activeSelf);
		Assert.False(botones[2].activeSelf || botones[3].activeSelf);
	}

	/// <summary>
	/// Each element gets 1-second Idle and Action clips, its own AudioSource, and an inactive panel
	/// named "Panel " plus its name.
	/// </summary>
	T Elemento<T>(string nombre) where T : ElementBhvr, new()
	{
		GameObject go = Obj(nombre);
		T e = go.AddComponent<T>();
		e.animation = Clips(go, 1f, "Idle", "Action");
		e.audioSource = go.AddComponent<AudioSource>();
		e.cnvs = Obj("Panel " + nombre);
		e.cnvs.SetActive(false);
		return e;
	}

	/// <summary>
	/// The first find shows the tip and enables Bici but not Circle021. Each click in the sequence
	/// is checked against which single panel ends up open. Losing the page closes the tip, the bike
	/// and the open panel at once, and a later find does not show the tip again.
	/// </summary>
	[Fact]
	public void Job16_BikePageShowsItsTipOnceAndElementsOpenTheirPanels()
	{
		TalvotixDefaultTrackableEventHandlerVarias h = Pagina<TalvotixDefaultTrackableEventHandlerVarias>("BK_T1L1", 200, 100);
		h.objetosEscena = new GameObject[0];
		GameObject tip = Obj("Tip");
		tip.SetActive(false);
		h.tip = tip.AddComponent<TipBhvr>();
		MeshRenderer bici = Obj("Bici", itb.gameObject).AddComponent<MeshRenderer>();
		MeshRenderer circulo = Obj("Circle021", itb.gameObject).AddComponent<MeshRenderer>();
		bici.enabled = circulo.enabled = false;
		ElementBhvr dinero = Elemento<DineroBhvr>("Dinero"), golosinas = Elemento<GolosinasBhvr>("Golosinas");
		ElementBhvr fred = Elemento<FredBhvr>("Fred");
		h.paneles = new[] { dinero.cnvs, golosinas.cnvs, fred.cnvs };
		Player.Frame();
		Ver(true);
		Assert.True(tip.activeSelf && bici.enabled);
		Assert.False(circulo.enabled);

		Player.Click(dinero.gameObject);
		Assert.True(dinero.animation.IsPlaying("Action") && dinero.audioSource.isPlaying && dinero.cnvs.activeSelf);
		Player.Click(golosinas.gameObject);
		Player.Click(dinero.gameObject);
		// This click on dinero came during its 1-second Action from the first click, and it left
		// dinero's panel closed and golosinas' open.
		Assert.False(dinero.cnvs.activeSelf);
		Assert.True(golosinas.cnvs.activeSelf);
		Player.Run(1.1f);
		Assert.True(dinero.animation.IsPlaying("Idle"));
		// After 1.1 s dinero is back in Idle, and a click opens its panel and closes golosinas'.
		Player.Click(dinero.gameObject);
		Assert.True(dinero.cnvs.activeSelf);
		Assert.False(golosinas.cnvs.activeSelf);
		Player.Click(fred.gameObject);
		Player.Click(golosinas.gameObject);
		Player.Click(fred.gameObject);
		Assert.True(fred.cnvs.activeSelf && fred.audioSource.isPlaying);
		Assert.False(dinero.cnvs.activeSelf || golosinas.cnvs.activeSelf);

		Ver(false);
		Assert.False(tip.activeSelf || bici.enabled || fred.cnvs.activeSelf);
		Ver(true);
		Assert.False(tip.activeSelf);
		Assert.True(bici.enabled);
	}

	[Fact]
	public void Job23_FredEatsOneItemAtATime()
	{
		// Static fields outlive a test, so they are reset before Fred's control reads them.
		AnimationControlT1L1.estado = false;
		AnimationControlT1L1.ObjetoSeleccionado = null;
		GameObject fred = Obj("Fred"), punto = Obj("Posicionador");
		Animation a = Clips(fred, 1f, "EatFireT1L1", "DrinkFireT1L1");
		fred.AddComponent<AnimationControlT1L1>();
		punto.transform.position = new Vector3(1, 2, 3);
		// Each food gets the same placement point and Fred as its parent reference.
		GameObject Comida(string nombre)
		{
			GameObject go = Solid(nombre);
			ControlT1L1_firecity c = go.AddComponent<ControlT1L1_firecity>();
			c.Posicionador = punto;
			c.Padre = fred;
			return go;
		}
		GameObject pizza = Comida("B pizza1"), coke = Comida("B coke");
		Player.Frame();
		// Tapping the pizza plays the 1-second eat clip and moves the pizza to the placement
		// point. A coke tap during that clip plays nothing and leaves the coke at the origin.
		Player.Tap(pizza);
		Player.Frame();
		Player.Tap(coke);
		Assert.True(a.IsPlaying("EatFireT1L1"));
		Assert.Equal(punto.transform.position, pizza.transform.position);
		Assert.False(a.IsPlaying("DrinkFireT1L1"));
		Assert.Equal(Vector3.zero, coke.transform.position);

		Player.Run(1.1f);
		Assert.False(pizza.activeSelf);
		// Once the clip ends, the pizza is deactivated and the selection is cleared, so the next
		// tap is taken.
		Assert.Null(AnimationControlT1L1.ObjetoSeleccionado);
		Player.Tap(coke);
		Assert.True(a.IsPlaying("DrinkFireT1L1"));
		Assert.Equal(punto.transform.position, coke.transform.position);
		Player.Run(1.1f);
		Assert.False(coke.activeSelf);
	}

	[Fact]
	public void Job25_BoardTapsPageThroughTheInternetTips()
	{
		// Static counter and capture name are set first, because the interface control reads them.
		ControlInterfazWV.contInternet = 0;
		General.NombreLaminaCaptura = "WV_T1L1";
		GameObject zoe = Obj("zoe_internet"), fotos = Obj("Fotos", zoe), textos = Obj("Textos");
		Animation a = Clips(zoe, 0.6f, "clickZoeInternet", "lookZoeInternet", "idleZoeInternet");
		ControlInterfazWV wv = zoe.AddComponent<ControlInterfazWV>();
		wv.interfaz = Obj("Interfaz");
		wv.particulas = Obj("Particulas");
		wv.malla2 = Obj("malla2");
		MeshRenderer pantalla = fotos.AddComponent<MeshRenderer>();
		ControlInternetImagenes c = fotos.AddComponent<ControlInternetImagenes>();
		GameObject[] t = new GameObject[4];
		Texture2D[] img = new Texture2D[4];
		for (int i = 0; i < 4; i++)
		{
			t[i] = Obj("texto" + (i + 1), textos);
			t[i].SetActive(false);
			img[i] = new Texture2D(1, 1);
		}
		(c.texto1, c.texto2, c.texto3, c.texto4) = (t[0], t[1], t[2], t[3]);
		(c.internet1, c.internet2, c.internet3, c.internet4) = (img[0], img[1], img[2], img[3]);
		c.malla0 = Obj("malla0");
		c.malla0.AddComponent<MeshRenderer>();
		GameObject placa = Solid("placa"), malla1 = Solid("malla1");
		placa.AddComponent<ZoeInternet>().Fotos = fotos;
		malla1.AddComponent<ZoeInternet>().Fotos = fotos;
		Player.Frame();
		Assert.False(pantalla.enabled);
		Assert.True(wv.interfaz.activeSelf);

		// Each round taps the board twice and waits 0.9 s, by which time the next text is not yet
		// shown. It then waits 0.4 s more, 1.3 s in all, after which only text i is active. In
		// round 4 no text shows and the screen is disabled, while the texture wraps to img[4 % 4],
		// which is img[0].
		for (int i = 0; i < 5; i++)
		{
			Player.Tap(placa);
			Player.Tap(placa);
			Player.Run(0.9f);
			Assert.False(i < 4 && t[i].activeSelf);
			Player.Run(0.4f);
			for (int j = 0; j < 4; j++) Assert.Equal(i == j, t[j].activeSelf);
			Assert.Equal(i < 4, pantalla.enabled);
			Assert.Same(img[i % 4], pantalla.material.mainTexture);
		}

		Player.Tap(malla1);
		Player.Tap(placa);
		Assert.True(a.IsPlaying("lookZoeInternet"));
		// After tapping malla1 and then the board, the counter reads 1 and the look clip plays.
		Assert.Equal(1, ControlInterfazWV.contInternet);
		// Changing the capture name away from a WV page hides the interface on the next frame.
		General.NombreLaminaCaptura = "ST_T1L1";
		Player.Frame();
		Assert.False(wv.interfaz.activeSelf);
	}

	[Fact]
	public void Job34_DigitalEyewearInstanceFindsTheSceneOneAndKeepsIt()
	{
		// Instance is null until a DigitalEyewearBehaviour exists. It then stays the first one,
		// even after that one's object is deactivated and a second component is added.
		Assert.Null(DigitalEyewearBehaviour.Instance);
		GameObject camaraAR = Obj("ARCamera");
		DigitalEyewearBehaviour de = camaraAR.AddComponent<DigitalEyewearBehaviour>();
		Assert.Same(de, DigitalEyewearBehaviour.Instance);
		camaraAR.SetActive(false);
		Obj("Otra").AddComponent<DigitalEyewearBehaviour>();
		Assert.Same(de, DigitalEyewearBehaviour.Instance);
	}
}
