/*
 * Checks the interface scripts against the test player: sliding menus, scale buttons, the torch,
 * the plant quiz, the body-part labels and layers, the photo frame, small show and hide switches,
 * and ambient motion. Each test builds its objects with the Host helpers and the local ones here,
 * drives time with Player.Frame, Run, Tap and Click, and then reads positions, names, sprites and
 * active flags. Static fields on General and on the particle scripts are cleared before use,
 * because they outlast a single test. Grupos and Activos work as a pair: the first fills a
 * script's GameObject fields and the second counts the active ones.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InterfaceTests : Host
{
	/// <summary>A UI object (a RectTransform in place of the Transform) under the parent, with the script.</summary>
	static T Ui<T>(string name, GameObject parent) where T : Component, new()
	{
		GameObject go = new GameObject(name);
		go.AddComponent<RectTransform>();
		// A null parent gives a null transform here, so the object stays at the root.
		go.transform.parent = parent?.transform;
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Joins the world y of each component's object with spaces, so several heights compare as one
	/// string; for example, heights 100, 0 and 0 read "100 0 0".
	/// </summary>
	static string Alturas(params Component[] c) => string.Join(" ", c.Select(x => x.transform.position.y));

	/// <summary>The script with each of its model fields given an object of the field's name.</summary>
	static T Grupos<T>(string name) where T : Component, new()
	{
		T p = Obj(name).AddComponent<T>();
		// Only public fields of type GameObject are filled, each with a new root object named
		// after the field; for example, a field femur1 gets an object named "femur1".
		foreach (var f in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject))) f.SetValue(p, Obj(f.Name));
		return p;
	}

	/// <summary>
	/// Counts the script's public GameObject fields whose object is active itself; a null field or
	/// a field of another type does not count.
	/// </summary>
	static int Activos(Component p) => p.GetType().GetFields().Count(f => f.GetValue(p) is GameObject g && g.activeSelf);

	[Fact]
	public void Job07_MenusSlideTwoPercentOfTheWidthPerFixedStep()
	{
		// Both menu states are static and would carry over from an earlier test, so they start at
		// 0.
		General.EstadoDesplegador = General.EstadoDesplegadorAPPS = 0;
		Player.Resolution(1000, 600);
		GameObject focus = Obj("Focus"), boton = Obj("Boton"), herr = Obj("Herramientas"), cruz = Obj("AppsCruzadas");
		// The focus height caps how far an open menu rises: h is pulled for 0.3 s in all, which is
		// 15 steps or 300, yet it stops at 200.
		focus.transform.position = new Vector3(0, 200, 0);
		DesplegarMenu menu = Ui<DesplegarMenu>("Desplegable", herr), apps = Ui<DesplegarMenu>("Apps", cruz);
		// h and a sit under the two parents and are the panels that move; x has no parent and, in
		// this test, moves only after apps is pressed.
		DesplegarMenu h = Ui<DesplegarMenu>("Foto", herr), a = Ui<DesplegarMenu>("Tienda", cruz);
		DesplegarMenuAPPS x = Ui<DesplegarMenuAPPS>("Juego", null), xBoton = Ui<DesplegarMenuAPPS>("Desplegable", null);
		h.focus = a.focus = x.focus = focus;
		h.desplegable = a.desplegable = x.padre = boton;
		DesplegarVisor visor = Ui<DesplegarVisor>("Desplegable", null);
		Image icono = visor.gameObject.AddComponent<Image>();
		visor.mas = new Sprite();
		visor.menos = new Sprite();
		visor.focus = focus;
		visor.focus2 = boton;
		// Six frames hold five fixed steps of 20 (2 % of 1000).
		Player.Run(0.1f);
		// Before any press nothing has moved, and the viewer shows its plus sprite.
		Assert.Equal("0 0 0", Alturas(h, a, x));
		Assert.Same(visor.mas, icono.sprite);

		menu.Pulsacion();
		visor.Pulsacion();
		Player.Run(0.1f);
		// A first press sets the state to 1; with only that menu open, h alone has risen by five
		// steps of 20, to 100.
		Assert.Equal(1, General.EstadoDesplegador);
		Assert.Equal("100 0 0", Alturas(h, a, x));
		Assert.Same(visor.menos, icono.sprite);

		apps.Pulsacion();
		Player.Run(0.2f);
		Assert.Equal(1, General.EstadoDesplegadorAPPS);
		Assert.Equal("200 200 200", Alturas(h, a, x));

		// A second press sets the state to 2, and the next 0.1 s moves all three panels down 100
		// from 200.
		menu.Pulsacion();
		xBoton.Pulsacion();
		visor.Pulsacion();
		Player.Run(0.1f);
		Assert.Equal(2, General.EstadoDesplegador);
		Assert.Equal(2, General.EstadoDesplegadorAPPS);
		Assert.Equal("100 100 100", Alturas(h, a, x));
		Assert.Same(visor.mas, icono.sprite);
		// A third press turns each state from 2 back to 1 at once, with no frame in between.
		menu.Pulsacion();
		apps.Pulsacion();
		Assert.Equal(1, General.EstadoDesplegador);
		Assert.Equal(1, General.EstadoDesplegadorAPPS);
	}

	[Fact]
	public void Job08_EncogerHalvesTheScaleAndCrecerDoublesIt()
	{
		ColisionadorMenu menu = Solid("Menu").AddComponent<ColisionadorMenu>();
		menu.transform.localScale = new Vector3(4, 2, 1);
		// From 4, 2, 1, one Encoger halves every axis to 2, 1, 0.5; the two Crecer calls then
		// double it twice, to 8, 4, 2.
		menu.Encoger();
		Assert.Equal(new Vector3(2, 1, 0.5f), menu.transform.localScale);
		menu.Crecer();
		menu.Crecer();
		Assert.Equal(new Vector3(8, 4, 2), menu.transform.localScale);
	}

	[Fact]
	public void Job12_TorchStartsOffAndCambioSwitchesIt()
	{
		Image imagen = With<Image>("Flash");
		FlashSprite flash = imagen.gameObject.AddComponent<FlashSprite>();
		flash.sprite = new Sprite();
		flash.spriteOff = imagen.sprite = new Sprite();
		// One frame lets the script start, after which the Image shows spriteOff; each cambio then
		// swaps it between sprite and spriteOff.
		Player.Frame();
		Assert.Same(flash.spriteOff, imagen.sprite);
		flash.cambio();
		Assert.Same(flash.sprite, imagen.sprite);
		flash.cambio();
		Assert.Same(flash.spriteOff, imagen.sprite);
	}

	[Fact]
	public void Job27_TheLayoutsThreeCorrectIconsGrowThePlant()
	{
		GameObject planta = Obj("Planta");
		// Four growth clips of 4 s each; after the first frame the fourth one is set to play at
		// speed 0.5.
		Animation anim = Clips(planta, 4f, "CrecimientoPlanta1", "CrecimientoPlanta2", "CrecimientoPlanta3", "CrecimientoPlanta4");
		planta.AddComponent<VelocidadAnimacionesPlanta>();
		SpritesRandom quiz = Obj("Quiz").AddComponent<SpritesRandom>();
		quiz.padre = planta;
		GameObject[] iconos = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			iconos[i] = Obj("Icono" + i);
			iconos[i].AddComponent<Image>().sprite = new Sprite();
			iconos[i].AddComponent<Iconomalbien>().padre = planta;
			// Each icon goes into the quiz field icono1 to icono6, set by reflection.
			typeof(SpritesRandom).GetField("icono" + (i + 1)).SetValue(quiz, iconos[i]);
		}
		Player.Frame();
		Assert.True(anim.IsPlaying("CrecimientoPlanta1"));
		Assert.Equal(0.5f, anim["CrecimientoPlanta4"].speed);
		// The quiz renames every icon botones_ followed by a number; names that sort at or below
		// botones_10 in ordinal order are taken as the three right answers.
		Assert.All(iconos, g => Assert.StartsWith("botones_", g.name));
		GameObject[] bien = iconos.Where(g => string.CompareOrdinal(g.name, "botones_10") <= 0).ToArray();
		Assert.Equal(3, bien.Length);

		Player.Click(bien[0]);
		Assert.True(anim.IsPlaying("CrecimientoPlanta2"));
		// A second tap on the same right icon must not advance the plant; the later check finds it
		// still on clip 2.
		Player.Click(bien[0]);
		GameObject mal = iconos.Except(bien).First();
		// Substring(8) skips the eight characters of botones_ to read the number; a wrong tap
		// lowers it by one, so botones_15 would become botones_14.
		int n = int.Parse(mal.name.Substring(8));
		Player.Click(mal);
		Assert.Equal("botones_" + (n - 1), mal.name);
		Assert.True(anim.IsPlaying("CrecimientoPlanta2"));
		Player.Click(bien[1]);
		Assert.True(anim.IsPlaying("CrecimientoPlanta3"));
		Player.Click(bien[2]);
		Assert.True(anim.IsPlaying("CrecimientoPlanta4"));
	}

	[Fact]
	public void Job28_ATappedPartNamesTheLabelAndShowsOnlyItsGroup()
	{
		// The chosen names are static on all three scripts, so they are cleared first.
		Particles.nombre = ParticlesM.nombre = ParticlesS.nombre = null;
		Text label = With<Text>("Label");
		Particles huesos = Grupos<Particles>("Huesos");
		ParticlesM musculos = Grupos<ParticlesM>("Musculos");
		ParticlesS cuerpo = Grupos<ParticlesS>("Cuerpo");
		GameObject femur = Solid("Femur"), cara = Solid("Face"), torso = Solid("Torso"), corazon = Solid("Heart");
		// Femur and Heart use ParteCuerpo, Face uses ParteCuerpoM with an added suffix, and Torso
		// uses ParteCuerpoS; all of them write to the same label.
		femur.AddComponent<ParteCuerpo>().font = corazon.AddComponent<ParteCuerpo>().font = label.gameObject;
		ParteCuerpoM m = cara.AddComponent<ParteCuerpoM>();
		m.font = torso.AddComponent<ParteCuerpoS>().font = label.gameObject;
		m.add = " muscles";
		Player.Frame();
		Assert.Equal(0, Activos(huesos) + Activos(musculos) + Activos(cuerpo));

		// A tap is read on the next frame: the label then holds the part's name, and of the bones
		// only femur1 and femur2 are on.
		Player.Tap(femur);
		Player.Frame();
		Assert.Equal("Femur", label.text);
		Assert.Equal(2, Activos(huesos));
		Assert.True(huesos.femur1.activeSelf && huesos.femur2.activeSelf);
		// Two taps come before one frame; the label keeps the last one, Torso, while FaceMuscles1
		// and torso are both on, two in all across muscles and body.
		Player.Tap(cara);
		Player.Tap(torso);
		Player.Frame();
		Assert.Equal("Torso", label.text);
		Assert.True(musculos.FaceMuscles1.activeSelf && cuerpo.torso.activeSelf);
		Assert.Equal(2, Activos(musculos) + Activos(cuerpo));
		// Tapping Heart leaves no bone object active.
		Player.Tap(corazon);
		Player.Frame();
		Assert.Equal("Heart", label.text);
		Assert.Equal(0, Activos(huesos));

		GameObject capaM = Obj("CapaM"), capaH = Obj("CapaH"), capaO = Obj("CapaO");
		Image bm = With<Image>("Musculos"), bh = With<Image>("Huesos"), bo = With<Image>("Organos");
		Capa(bm, capaM, capaO, capaH, bh, bo);
		Capa(bh, capaH, capaM, capaO, bm, bo);
		// CapaM starts off; clicking the muscle button turns it on and capaO off, leaves capaH on,
		// and renames the three buttons On, Off, Off.
		capaM.SetActive(false);
		Player.Frame();
		Player.Click(bm.gameObject);
		Assert.Equal("True False True", $"{capaM.activeSelf} {capaO.activeSelf} {capaH.activeSelf}");
		Assert.Equal("MusculosOn HuesosOff OrganosOff", $"{bm.name} {bh.name} {bo.name}");
		// The bone button then turns capaH on and both other layers off.
		Player.Click(bh.gameObject);
		Assert.Equal("True False False", $"{capaH.activeSelf} {capaM.activeSelf} {capaO.activeSelf}");
		Assert.Equal("HuesosOn MusculosOff", $"{bh.name} {bm.name}");
	}

	/// <summary>
	/// Wires a CambioCapa on button b: activa is its own layer, c1 and c2 are the other layers, and
	/// i1 and i2 are the other buttons; each name to set is a button's name plus On or Off, so
	/// Musculos gives MusculosOn.
	/// </summary>
	static void Capa(Image b, GameObject activa, GameObject c1, GameObject c2, Image i1, Image i2)
	{
		CambioCapa c = b.gameObject.AddComponent<CambioCapa>();
		c.CapaActiva = activa;
		c.capa1 = c1;
		c.capa2 = c2;
		c.Interfaz1 = i1.gameObject;
		c.Interfaz2 = i2.gameObject;
		c.nombreSprite = b.name + "On";
		c.cambioNombre1off = i1.name + "Off";
		c.cambioNombre2off = i2.name + "Off";
	}

	[Fact]
	public void Job30_NextAndPreviousRenameThePhotoAndWrap()
	{
		GameObject plano = Obj("Plano");
		plano.AddComponent<Image>();
		// The frame counter starts at 2, and both buttons get a valor of 5.
		plano.AddComponent<FotosMarco>().contador = 2;
		ImagenSiguiente sig = Obj("Siguiente").AddComponent<ImagenSiguiente>();
		ImagenAnterior ant = Obj("Anterior").AddComponent<ImagenAnterior>();
		sig.planoFotos = ant.planoFotos = plano;
		sig.nombreSprite = ant.nombreSprite = "Foto";
		sig.valor = ant.valor = 5;
		Player.Frame();
		string nombres = "";
		// The clicks run next, next, next, previous, previous; starting from 2 the names go 03,
		// 04, then wrap to 02, and back over to 05 before 04, each with two digits.
		foreach (Component b in new Component[] { sig, sig, sig, ant, ant })
		{
			Player.Click(b.gameObject);
			nombres += plano.name + " ";
		}
		Assert.Equal("Foto-03 Foto-04 Foto-02 Foto-05 Foto-04 ", nombres);
	}

	[Fact]
	public void Job32_SmallSwitchesShowAndHideTheirObjects()
	{
		GameObject primero = Obj("Primero"), segundo = Obj("Segundo"), preview = Obj("Preview"), activador = Obj("Activador");
		primero.SetActive(false);
		preview.SetActive(false);
		Azul azul = Solid("Azul").AddComponent<Azul>();
		azul.Primero = primero;
		azul.Segundo = segundo;
		Rojo rojo = Solid("Rojo").AddComponent<Rojo>();
		rojo.objeto = segundo;
		rojo.desactivar = primero;
		GameObject ver = Obj("Ver"), cerrar = Obj("Cerrar"), roca = Obj("Roca"), boton = Obj("Boton");
		ver.AddComponent<ClickPreview>().preview = cerrar.AddComponent<CerrarPreview>().preview = preview;
		roca.AddComponent<DescativarGameObjectRock>();
		Animator animator = boton.AddComponent<Animator>();
		boton.AddComponent<ActivarAnimator>().Activador = activador;
		Player.Frame();
		// After one frame, ActivarAnimator has switched the activador off.
		Assert.False(activador.activeSelf);

		// Azul shows Primero and hides Segundo; Rojo does the reverse through its objeto and
		// desactivar fields.
		Player.Tap(azul.gameObject);
		Assert.Equal("True False", $"{primero.activeSelf} {segundo.activeSelf}");
		Player.Tap(rojo.gameObject);
		Assert.Equal("False True", $"{primero.activeSelf} {segundo.activeSelf}");
		Player.Click(ver);
		Assert.True(preview.activeSelf);
		Player.Click(cerrar);
		Assert.False(preview.activeSelf);
		Player.Click(roca);
		Assert.False(roca.activeSelf);
		// A click sets the num parameter to 1; while Pausa plays the activador is on, and a frame
		// after Salida starts it is off.
		Player.Click(boton);
		Assert.Equal(1, animator.GetInteger("num"));
		animator.Play("Pausa");
		Player.Frame();
		Assert.True(activador.activeSelf);
		animator.Play("Salida");
		Player.Frame();
		Assert.False(activador.activeSelf);
	}

	/// <summary>
	/// Reads the renderer material's texture offset, widened to a Vector3 so it can be compared
	/// with a z of 0.
	/// </summary>
	static Vector3 Desplazado(Component c) => c.GetComponent<Renderer>().material.mainTextureOffset;

	[Fact]
	public void Job33_AmbientMotionScrollsSetsSpeedsAndFacesTheCamera()
	{
		// A fixed seed makes the random speeds repeat from run to run.
		Random.InitState(1);
		// Rio keeps its default scroll speed, which the offsets below show as 0.2.
		TiledTexturBack agua = Obj("water").AddComponent<TiledTexturBack>(), rio = Obj("Rio").AddComponent<TiledTexturBack>();
		agua.scrollSpeed = 0.5f;
		TiledMaterialTexture cielo = Obj("Cielo").AddComponent<TiledMaterialTexture>();
		cielo.scrollSpeed = 0.1f;
		// The sky scrolls on both axes: x moves by scrollSpeed2 and y by minus scrollSpeed, giving
		// 0.3 t and -0.1 t.
		cielo.scrollSpeed2 = 0.3f;
		foreach (Component c in new Component[] { agua, rio, cielo }) c.gameObject.AddComponent<MeshRenderer>();
		TiledTextureUI ui = Obj("Ui").AddComponent<TiledTextureUI>();
		ui.material = new Material();
		ui.scrollSpeed = 0.4f;
		GameObject sol = Obj("SOL"), escena = Obj("Escena");
		Animation giro = Clips(sol, 1f, "Giro"), clips = Clips(escena, 1f, "Escena", "Vuelo", "Take 001");
		VelocidadAnimacion va = sol.AddComponent<VelocidadAnimacion>();
		va.nombreAnimacion = "Giro";
		va.randomSpeed = true;
		va.velMIN = 0.5f;
		va.velMAX = 2;
		va.tiempoAnimacion = 1;
		escena.AddComponent<EscenaReposo>();
		escena.AddComponent<ani>();
		VelocidadAnimacionPelnorix vuelo = escena.AddComponent<VelocidadAnimacionPelnorix>();
		vuelo.nameAnim = "Vuelo";
		vuelo.velocidad = 3;
		Animator animator = Obj("Pajaro").AddComponent<Animator>();
		animator.gameObject.AddComponent<VelocidadAnimGameobject>().velocidad = 2;
		Obj("Camara").AddComponent<Camera>().transform.position = new Vector3(10, 0, 5);
		RotacionInterfaz panel = Obj("Panel").AddComponent<RotacionInterfaz>();
		panel.transform.position = new Vector3(0, 0, 5);
		Player.Frame();
		// The speed scripts apply on the first frame: Escena runs at 0.5, Vuelo at 3 and the
		// Animator at 2, and Take 001 is playing.
		Assert.Equal(new[] { 0.5f, 3, 2 }, new[] { clips["Escena"].speed, clips["Vuelo"].speed, animator.speed });
		Assert.True(clips.IsPlaying("Take 001"));
		// With the camera at x 10 and the panel at the same z, the panel's forward points along
		// +x, toward the camera.
		Assert.Equal(new Vector3(1, 0, 0), panel.transform.rotation * Vector3.forward);

		// A new speed is drawn once per loop: after tiempoAnimacion / speed seconds.
		float s = giro["Giro"].speed;
		Assert.InRange(s, 0.5f, 2f);
		// Just short of one loop the speed is unchanged, and 0.1 s later a new one has been drawn;
		// for example, s = 2 gives a 0.5 s loop, checked at 0.45 s and then at 0.55 s.
		Player.Run(1 / s - 0.05f);
		Assert.Equal(s, giro["Giro"].speed);
		Player.Run(0.1f);
		Assert.NotEqual(s, giro["Giro"].speed);
		Assert.InRange(giro["Giro"].speed, 0.5f, 2f);

		float t = Time.time;
		// Each offset is its speed times the elapsed time; at t = 2, for example, the water reads
		// 1.0.
		Assert.Equal(0.5f * t, Desplazado(agua).y, 4);
		Assert.Equal(0.2f * t, Desplazado(rio).y, 4);
		Assert.Equal(new Vector3(0.3f * t, -0.1f * t, 0), Desplazado(cielo));
		Assert.Equal(0.4f * t, ui.material.mainTextureOffset.x, 4);

		bool hecho = false;
		// WaitForSecondsAnd runs the action only after its delay: it has not run at 0.45 s but has
		// by 0.55 s.
		va.StartCoroutine(Utilities.WaitForSecondsAnd(0.5f, () => hecho = true));
		Player.Run(0.45f);
		Assert.False(hecho);
		Player.Run(0.1f);
		Assert.True(hecho);
	}

	[Fact]
	public void VelocidadAnimacionFollowsTheObjectsName()
	{
		// The same setup on three names gives three different results, so the script's behaviour
		// follows the object's name.
		VelocidadAnimacion[] v = new[] { "SOL", "Pez", "Fondo" }.Select(n => Obj(n).AddComponent<VelocidadAnimacion>()).ToArray();
		foreach (VelocidadAnimacion x in v)
		{
			Clips(x.gameObject, 1f, "Nado");
			x.gameObject.AddComponent<Animator>();
			x.nombreAnimacion = "Nado";
			x.velocidad = 1.5f;
		}
		Player.Frame();
		float[] Leer(VelocidadAnimacion x) => new[] { x.GetComponent<Animation>()["Nado"].time, x.GetComponent<Animation>()["Nado"].speed, x.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).normalizedTime };
		// SOL and Pez set the clip to time 0.725 at speed 1.5, and Pez also sets the Animator's
		// normalized time to 0.4; Fondo leaves the clip at 0 and 1 and sets the Animator to 0.43.
		Assert.Equal(new[] { 0.725f, 1.5f, 0 }, Leer(v[0]));
		Assert.Equal(new[] { 0.725f, 1.5f, 0.4f }, Leer(v[1]));
		Assert.Equal(new[] { 0, 1, 0.43f }, Leer(v[2]));
	}
}
