/*
 * Each test clears the static state that the game's scripts keep between runs, builds a small
 * scene of objects carrying those scripts, and drives it only through Player: Frame, Run, Tap,
 * Click, Press and Status. It then checks animations, active flags, texts, counts and positions at
 * chosen times. The first Player.Frame of each test runs Awake and Start through Player.Iniciar,
 * so input and status changes come after it. Fixed seeds for Random keep the drawn values the
 * asserts depend on repeatable.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Vuforia;
using Xunit;

public class GameTests : Host
{
	/// <summary>A camera 100 above the floor looking down: screen (640 + x, 360 + z) is world (x, z).</summary>
	static Camera Cam()
	{
		GameObject c = Obj("Camara");
		c.transform.position = new Vector3(0, 100, 0);
		// Euler(90, 0, 0) turns forward to -Y, up to +Z and leaves right at +X. ScreenPointToRay
		// offsets from the 1280 x 720 screen centre, so screen (661, 360) starts the ray at world
		// x = 21, z = 0 and points it down.
		c.transform.rotation = Quaternion.Euler(90, 0, 0);
		return c.AddComponent<Camera>();
	}

	static GameObject Suelo(string name)
	{
		GameObject s = Solid(name);
		// A 100-wide floor lies under every press point used below, so a downward ray that misses
		// the other objects still hits something.
		s.transform.localScale = new Vector3(100, 1, 100);
		return s;
	}

	static Animation A(GameObject go) => go.GetComponent<Animation>();

	[Fact]
	public void Job18_TheLeverStartsTheBeltAndTappedStonesScore()
	{
		// These statics outlive a test, so they are set by hand before the scene is built.
		GeneracionPiedras.Counter = 0;
		PulsacionPalanca.active = false;
		// Seed 3 fixes the stone draws, so the first stone is a "B" and a later one an "M".
		Random.InitState(3);
		Clips(Obj("Muneco"), 1, "NO", "ReposoRock");
		GameObject cinta = Obj("Cinta"), maquina = Obj("Maquina"), humo = Obj("Humo"), ui = Obj("UI");
		Clips(cinta, 1, "Cinta");
		Clips(maquina, 0.5f, "ON", "Maquina");
		ui.SetActive(false);
		GameObject palanca = Solid("Palanca");
		Clips(palanca, 1, "Palanca");
		PulsacionPalanca p = palanca.AddComponent<PulsacionPalanca>();
		p.cinta = cinta;
		p.muneco = GameObject.Find("Muneco");
		p.smoke = p.smoke1 = p.smoke2 = humo;
		p.maquina = maquina;
		p.interfaz = ui;
		palanca.transform.position = new Vector3(100, 0, 0);
		GameObject gen = Obj("Generador", cinta);
		GeneracionPiedras g = gen.AddComponent<GeneracionPiedras>();
		Text label = With<Text>("Cuenta");
		g.labelCounter = label.gameObject;
		for (int i = 1; i <= 9; i++)
		{
			GameObject piedra = Solid("p" + i);
			piedra.AddComponent<Rigidbody>().useGravity = false;
			piedra.AddComponent<MovimientoPiedras>();
			// Player.Prefab unparents each stone and marks it and its children as prefab.
			// Player.Clonar then makes its copies active and runs their Awake at once.
			Player.Prefab(piedra);
			// The generator's prefab1 to prefab9 fields are filled by name through reflection.
			typeof(GeneracionPiedras).GetField("prefab" + i).SetValue(g, piedra);
		}
		Suelo("ColisionGravedad").transform.position = new Vector3(0, -20, 0);
		GameObject fin = Suelo("Fin");
		fin.transform.position = new Vector3(0, -40, 0);
		fin.AddComponent<DestruccionPiedras>();
		GameObject plato = Obj("Plato");
		EliminarEscalado e = Obj("Limpiar").AddComponent<EliminarEscalado>();
		e.escaladorSize = plato;
		e.padrePiedras = gen;
		Region();
		ImageTargetBehaviour pagina = Pagina("ST_S1_C3", 200, 100), otra = Pagina("ST_T1L1", 200, 100);
		pagina.gameObject.AddComponent<DefaultTrackableEventHandlerVarias>().objetosEscena = new GameObject[0];
		otra.gameObject.AddComponent<DefaultTrackableEventHandlerVarias>().objetosEscena = new GameObject[0];
		// Awake and Start run here, before the page is reported tracked;
		// RegisterTrackableEventHandler reports the current status at once.
		Player.Frame();
		Player.Status(pagina, TrackableBehaviour.Status.TRACKED);

		// The lever has not been pulled yet, so after 3.1 s the generator still has no children.
		Player.Run(3.1f);
		Assert.Equal(0, gen.transform.childCount);
		// Tap sends OnMouseDown only while the collider is enabled. The script disables it, so a
		// second tap would reach nothing.
		Player.Tap(palanca);
		Assert.True(A(maquina).IsPlaying("ON"));
		Assert.False(palanca.GetComponent<Collider>().enabled);
		Assert.True(humo.activeSelf);
		Player.Run(0.6f);
		Assert.True(ui.activeSelf);
		Assert.True(A(cinta).IsPlaying("Cinta"));
		Transform b = gen.transform.GetChild(0);
		Assert.Equal("B", b.name);
		Assert.True(b.position.y < 0);

		// The fifth good stone speeds the belt up.
		GeneracionPiedras.Counter = 4;
		// Counter was set to 4, so this tap makes the fifth good stone, shown as "5".
		Player.Tap(b.gameObject);
		Player.Frame();
		Assert.Equal("5", label.text);
		Assert.Equal(0.13f, A(cinta)["Cinta"].speed, 3);
		Assert.Equal(2.4f, GeneracionPiedras.tiempoTotal, 3);
		Player.Run(0.3f);
		// A destroyed object converts to false, so this checks the stone was removed within 0.3 s.
		Assert.False(b);

		Player.Run(2.2f);
		GameObject m = gen.transform.GetChild(0).gameObject;
		Assert.Equal("M", m.name);
		// A bad stone resets the count and the belt; past "ColisionGravedad" it falls into the end trigger.
		Player.Tap(m);
		// One frame lets the scripts' Update put the reset count into the label.
		Player.Frame();
		Assert.Equal("0", label.text);
		Assert.True(A(p.muneco).IsPlaying("NO"));
		Assert.Equal(22, PulsacionPalanca.velocidad);
		Player.Run(1.2f);
		// After 1.2 s the stone has passed "ColisionGravedad" and has gravity turned on.
		Assert.True(m.GetComponent<Rigidbody>().useGravity);
		Player.Run(0.8f);
		// The end trigger at y = -40 is reached within 0.8 s more; Player.Frame sends
		// OnTriggerEnter to both sides, and DestruccionPiedras removes the stone.
		Assert.False(m);

		// Shrinking the plate clears the stones; off the sheet the label hides and, the page lost, none drops.
		Player.Run(1f);
		Assert.Equal(1, gen.transform.childCount);
		// Shrinking the plate's x scale to 0.7 is what EliminarEscalado reacts to by clearing the
		// generator's children within one frame.
		plato.transform.localScale = new Vector3(0.7f, 1, 1);
		Player.Frame();
		Assert.Equal(0, gen.transform.childCount);
		Player.Status(pagina, TrackableBehaviour.Status.NOT_FOUND);
		Player.Status(otra, TrackableBehaviour.Status.TRACKED);
		Player.Frame();
		Player.Status(otra, TrackableBehaviour.Status.NOT_FOUND);
		// With both pages lost, 3.5 s pass and still no stone is generated.
		Player.Run(3.5f);
		Assert.False(label.gameObject.activeSelf);
		Assert.Equal(0, gen.transform.childCount);
	}

	[Fact]
	public void Job19_EquipmentPlaysItsIntroThenItsExerciseAndGoesBackToRest()
	{
		// Gym keeps the current exercise, the ending flag and its timer in statics, so all three
		// are reset.
		Gym.ejercicio = null;
		Gym.ending = false;
		Gym.tiempo = 0;
		GameObject st = Obj("ST_T1L1");
		foreach (string e in "Dominadas Flexiones Boxeo Pesas".Split()) Clips(st, 1.5f, e, "Back" + e, "Intro" + e);
		Animation a = Clips(st, 1, "Reposo");
		Gym gym = st.AddComponent<Gym>();
		gym.Saco = Solid("Saco", st);
		gym.Colchoneta = Solid("Colchoneta", st);
		gym.Barra = Solid("Barra", st);
		gym.Pesas = Solid("Pesas", st);
		gym.up = Obj("Up");
		Clips(gym.Saco, 1, "GolpeSaco");
		ClickBoxeo boxeo = gym.Saco.AddComponent<ClickBoxeo>();
		GameObject p1 = Obj("P1"), p2 = Obj("P2");
		p1.SetActive(false);
		p2.SetActive(false);
		boxeo.particulas1 = p1;
		boxeo.particulas2 = p2;
		gym.Colchoneta.AddComponent<ClickFlexiones>();
		Collider saco = gym.Saco.GetComponent<Collider>();
		Player.Frame();

		// Clips run at half speed: the intro's end point, 0.65, comes at 1.3 s.
		Player.Tap(gym.Saco);
		Player.Frame();
		Assert.True(a.IsPlaying("IntroBoxeo"));
		// 1.2 s is before the 1.3 s end point, so the bag's and the weights' colliders are still
		// off.
		Player.Run(1.2f);
		Assert.False(saco.enabled);
		Assert.False(gym.Pesas.GetComponent<Collider>().enabled);
		// At 1.4 s the intro has passed its end point and the bag takes taps again.
		Player.Run(0.2f);
		Assert.True(saco.enabled);

		Player.Tap(gym.Saco);
		Assert.True(a.IsPlaying("Boxeo"));
		Player.Run(0.2f);
		Assert.True(A(gym.Saco).IsPlaying("GolpeSaco"));
		Assert.True(p1.activeSelf);
		Assert.False(p2.activeSelf);
		Player.Run(0.2f);
		Assert.True(p2.activeSelf);
		Player.Run(0.3f);
		Assert.False(p1.activeSelf || p2.activeSelf);
		// The exercise clip ends about 7.4 s later, and its back clip follows.
		Player.Run(7.4f);
		Assert.True(a.IsPlaying("BackBoxeo"));
		Player.Run(0.8f);
		Assert.True(a.IsPlaying("Reposo"));
		// Once back at rest, Gym.ejercicio holds the empty string.
		Assert.Equal("", Gym.ejercicio);

		// Picking another exercise first plays the back clip of the one before.
		Player.Tap(gym.Saco);
		Player.Run(1.4f);
		Player.Tap(gym.Colchoneta);
		Player.Frame();
		Assert.True(a.IsPlaying("BackBoxeo"));
		Player.Run(3.1f);
		Assert.True(a.IsPlaying("IntroFlexiones"));
	}

	[Fact]
	public void Job20_CollectingCountsTowardTheGoalsAndMeetingThemShowsTheEnd()
	{
		// Seed 18 draws the goals given below; the yarn goal is 2.
		Random.InitState(18);
		InterfazTL2 ui = Obj("Interfaz").AddComponent<InterfazTL2>();
		Text ovillo = ui.ovillo = With<Text>("Ovillo");
		ui.botones = ui.lazos = ui.hierba = ui.cremallera = With<Text>("Otros");
		ui.fin = Obj("Fin");
		ui.fin.SetActive(false);
		GameObject nina = Obj("Nina"), saco = Obj("Saco");
		foreach (string s in "Lazo Palmera Cremallera Arbusto1 Arbusto2 Hierba1 Hierba2 Boton1 Boton2".Split()) Clips(nina, 0.5f, s + " Accion");
		Animation a = Clips(nina, 1, "Nina Reposo");
		nina.AddComponent<VelocidadAnimaciones>();
		string[] nombres = "Palmera Boton1 Lazos Arbusto1 Cremallera".Split();
		GameObject[] c = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			c[i] = Solid("Collider" + nombres[i]);
			ClickNinaBosque k = c[i].AddComponent<ClickNinaBosque>();
			k.objetoInterfaz = ui.gameObject;
			k.Nina = nina;
			k.TamanoSaco = saco;
		}
		Player.Frame();
		Assert.Equal("0/2", ovillo.text);
		Assert.True(a.IsPlaying("Nina Reposo"));

		// Five taps on the palm collider within the same frame each play the palm action and grow
		// the sack.
		for (int i = 0; i < 5; i++) Player.Tap(c[0]);
		Assert.True(a.IsPlaying("Palmera Accion"));
		Assert.Equal(new Vector3(5, 3.5f, 3.5f), saco.transform.localScale);
		Player.Frame();
		Assert.Equal("2/2", ovillo.text);
		Assert.False(a.IsPlaying("Nina Reposo"));
		Player.Run(1.1f);
		Assert.True(a.IsPlaying("Nina Reposo"));

		// Goals drawn with this seed: buttons 1, bows 4, cotton 4, zips 3.
		int[] veces = { 0, 1, 4, 4, 3 };
		for (int i = 1; i < 5; i++)
			for (int j = 0; j < veces[i]; j++) Player.Tap(c[i]);
		Player.Frame();
		Assert.True(ui.fin.activeSelf);
		// Meeting the goals shows the end panel and restarts the yarn count from 0 with a new
		// total.
		Assert.Equal(0, ui.contadorOvillo);
		Player.Frame();
		Assert.Equal("0/" + ui.contadorOvilloTotal, ovillo.text);
		Player.Run(2f);
		// The end panel hides again within 2 s.
		Assert.False(ui.fin.activeSelf);
	}

	[Fact]
	public void Job21_TheChestWalksTheGirlAndShowsTheInterface()
	{
		GameObject baul = Obj("Baul"), nina = Obj("Nina"), ui = Obj("UI"), fin = Obj("Fin"), macetas = Obj("Macetas");
		Clips(baul, 1, "Baul", "Baul Accion");
		Animation a = Clips(nina, 2, "Nina Bucle", "Nina Vista", "Nina Andar");
		Clips(macetas, 1, "Macetas");
		ui.SetActive(false);
		AnimaBaul ab = Solid("Cofre").AddComponent<AnimaBaul>();
		ab.UI = ui;
		ab.fin = fin;
		ab.baulPadre = baul;
		ab.nina = nina;
		GameObject chica = Solid("Chica"), maceta = Solid("Maceta");
		chica.AddComponent<AnimaNina>().nina = nina;
		maceta.AddComponent<AnimaMacetas>().macetaPadre = macetas;
		Player.Frame();
		Assert.True(a.IsPlaying("Nina Bucle"));

		// A Tap runs OnMouseDown at once, so the clips change before any frame passes.
		Player.Tap(ab.gameObject);
		Assert.True(A(baul).IsPlaying("Baul Accion"));
		Assert.True(a.IsPlaying("Nina Andar"));
		Player.Run(1.9f);
		// The interface appears between 1.9 s and 2.1 s after the tap.
		Assert.False(ui.activeSelf);
		Assert.False(a.IsPlaying("Nina Bucle"));
		Player.Run(0.2f);
		Assert.True(ui.activeSelf);
		Assert.False(fin.activeSelf);
		Player.Run(2f);
		Assert.True(a.IsPlaying("Nina Bucle"));

		Player.Tap(chica);
		Player.Frame();
		Assert.True(a.IsPlaying("Nina Vista"));
		Assert.False(a.IsPlaying("Nina Bucle"));
		Player.Tap(maceta);
		Assert.True(A(macetas).IsPlaying("Macetas"));
		// The pots' clip plays at half speed.
		Assert.Equal(0.5f, A(macetas)["Macetas"].speed);
	}

	[Fact]
	public void Job22_APressOnTheFloorWalksTheGirlAndTheExitSendsHerBack()
	{
		Camera cam = Cam();
		Suelo("Suelo");
		Solid("Pared").transform.position = new Vector3(-10, 2, 10);
		GameObject salida = Solid("Salida"), dedo = Obj("Dedo"), nena = Obj("Nena"), inicio = Obj("Inicio");
		salida.transform.position = new Vector3(-20, 1, 0);
		salida.transform.localScale = new Vector3(2, 2, 2);
		Clips(dedo, 1, "Dedo");
		dedo.SetActive(false);
		nena.transform.position = inicio.transform.position = new Vector3(0, 1, 0);
		nena.AddComponent<Rigidbody>().isKinematic = true;
		Solid("ColliderNena", nena);
		Animation a = Clips(Obj("Antonia"), 1, "andar", "reposo");
		RaycastLaberinto r = nena.AddComponent<RaycastLaberinto>();
		r.camara = cam;
		r.antonia = a.gameObject;
		r.objetoInicial = inicio;
		Welldone w = salida.AddComponent<Welldone>();
		w.DedoArriba = dedo;
		w.nena = nena.transform;
		w.objetoInicial = inicio.transform;
		Player.Frame();

		// Screen (630, 370) maps to world (-10, 10), where the wall stands. The girl does not move
		// and stays at rest.
		Player.Press(630, 370);
		Player.Frame();
		Assert.Equal(new Vector3(0, 1, 0), nena.transform.position);
		Assert.True(a.IsPlaying("reposo"));

		// Screen (661, 360) maps to world x = 21 on the floor; she walks there and is idle again
		// within 0.5 s.
		Player.Press(661, 360);
		Player.Frame();
		Assert.True(a.IsPlaying("andar"));
		Player.Run(0.5f);
		Assert.True(a.IsPlaying("reposo"));
		Assert.InRange(nena.transform.position.x, 19, 21);

		// Screen (616, 360) maps to x = -24, past the exit at x = -20. The loop runs up to 30
		// frames, stopping as soon as the finger shows.
		Player.Press(616, 360);
		for (int i = 0; i < 30 && !dedo.activeSelf; i++) Player.Frame();
		Assert.True(A(dedo).IsPlaying("Dedo"));
		Assert.Equal(Vector3.zero, nena.transform.position);
	}

	[Fact]
	public void Job24_EachTrickHidesTheBoardParticlesUntilItsTimeThenIdlePlays()
	{
		GameObject zoe = Obj("Zoe"), p1 = Obj("P1"), p2 = Obj("P2");
		string[] botones = { "360", "Rodeo", "Jump", "Grab" };
		string[] trucos = { "zoe_Surf360", "zoe_Surfrodeo", "zoe_Surfjump", "zoe_Surfgrab" };
		float[] vuelta = { 0.7f, 0.8f, 0.6f, 0.85f };
		Animation a = Clips(zoe, 1, trucos);
		Clips(zoe, 1, "zoe_Surfidle");
		foreach (string b in botones)
		{
			SurfTouchControlBotones s = Obj(b).AddComponent<SurfTouchControlBotones>();
			s.parent = zoe;
			s.particulasTabla1 = p1;
			s.particulasTabla2 = p2;
		}
		Player.Frame();
		for (int i = 0; i < 4; i++)
		{
			Player.Click(GameObject.Find(botones[i]));
			Assert.True(a.IsPlaying(trucos[i]));
			// The particles must stay hidden until vuelta[i] / 0.7 s. For the 360 trick that is
			// 1.0 s, so they are checked hidden at 0.95 s and shown by 1.05 s.
			Player.Run(vuelta[i] / 0.7f - 0.05f);
			Assert.False(p1.activeSelf || p2.activeSelf);
			Player.Run(0.1f);
			Assert.True(p1.activeSelf && p2.activeSelf);
			Assert.False(a.IsPlaying("zoe_Surfidle"));
			// Idle takes over within 0.6 s more.
			Player.Run(0.6f);
			Assert.True(a.IsPlaying("zoe_Surfidle"));
		}
	}

	[Fact]
	public void Job26_APressOnTheFloorRunsThePlayerToTheBall()
	{
		Camera cam = Cam();
		Suelo("Suelo");
		GameObject jugador = Obj("Jugador"), pelota = Obj("Pelota");
		jugador.transform.position = new Vector3(0, 1, 0);
		pelota.SetActive(false);
		Animation a = Clips(Obj("Futbolista"), 1, "Correr", "Take 001");
		RaycastMundial r = jugador.AddComponent<RaycastMundial>();
		r.camara = cam;
		r.futbolista = a.gameObject;
		r.pelota = pelota;
		Player.Frame();
		Assert.True(a.IsPlaying("Take 001"));

		// Screen (640, 381) maps to world z = 21 on the floor. The ball appears there and the
		// player runs until he is near z = 20.
		Player.Press(640, 381);
		Player.Frame();
		Assert.True(pelota.activeSelf);
		Assert.True(a.IsPlaying("Correr"));
		Player.Run(0.5f);
		Assert.True(a.IsPlaying("Take 001"));
		Assert.InRange(jugador.transform.position.z, 19, 21);
	}

	[Fact]
	public void Job29_ClassroomTapsPlayTheirClipsAndTheBooksButtonsClose()
	{
		// General.ancho and alto hold the screen size that the book GUIs lay themselves out from.
		General.ancho = 1280;
		General.alto = 720;
		string[] n = "Abuela Nina Gorros Lapices Libros Ovillos".Split();
		GameObject[] g = new GameObject[6];
		for (int i = 0; i < 6; i++) Clips(g[i] = Solid(n[i]), 1, n[i] + "Accion", n[i]);
		g[0].AddComponent<ClickAbuela>();
		g[1].AddComponent<ClickNina>();
		g[2].AddComponent<ClickGorros>();
		g[3].AddComponent<ClickLapices>();
		g[4].AddComponent<ClickLibros>();
		g[5].AddComponent<ClickOvillos>();
		ClickColliderLibros libros = Solid("ColliderLibros").AddComponent<ClickColliderLibros>();
		GameObject plano = Solid("Plano");
		plano.AddComponent<ClickLibrosPlano>();
		Player.Frame();
		for (int i = 0; i < 6; i++)
		{
			Assert.True(A(g[i]).IsPlaying(n[i]));
			Player.Tap(g[i]);
			Assert.True(A(g[i]).IsPlaying(n[i] + "Accion"));
		}
		Player.Run(1.1f);
		for (int i = 0; i < 6; i++) Assert.True(A(g[i]).IsPlaying(n[i]));

		// A 432-pixel square centred on the 1280 x 720 screen: presses just outside keep it open.
		FieldInfo abierto = typeof(ClickColliderLibros).GetField("guiLibros", BindingFlags.NonPublic | BindingFlags.Instance);
		Player.Tap(libros.gameObject);
		// The square spans x 424 to 856 and y 144 to 576. The first four presses sit on or past
		// each edge and leave it open; (855, 145) falls inside and closes it.
		foreach ((int x, int y) in new[] { (423, 360), (856, 360), (640, 577), (640, 143), (855, 145) })
		{
			Assert.True((bool)abierto.GetValue(libros));
			// Press only takes effect in the next frame, which is why each press is followed by
			// Player.Frame.
			Player.Press(x, y);
			Player.Frame();
		}
		Assert.False((bool)abierto.GetValue(libros));

		GameObject gui = Obj("GuiLibros");
		gui.AddComponent<GuiLibros>();
		Player.Frame();
		// Only the fourth press hides the GUI object; the loop checks it is still active before
		// each press.
		foreach ((int x, int y) in new[] { (127, 400), (1152, 400), (640, 562), (1151, 561) })
		{
			Assert.True(gui.activeSelf);
			Player.Press(x, y);
			Player.Frame();
		}
		Assert.False(gui.activeSelf);

		Player.Tap(plano);
		Assert.False(plano.activeSelf);
	}

	[Fact]
	public void Job31_PressesAnimateTheirObjectsAndPutParticlesOverTheFloor()
	{
		Camera cam = Cam();
		Suelo("colisionSuelo");
		GameObject zoe = Solid("zoe+paredes"), casco = Solid("casco"), sprays = Solid("Sprays"), chispas = Obj("Chispas");
		zoe.transform.position = new Vector3(-20, 1, 0);
		casco.transform.position = new Vector3(20, 1, 0);
		sprays.transform.position = new Vector3(0, 1, -20);
		Animation az = Clips(zoe, 1, "Take 001", "Take 002"), ac = Clips(casco, 1, "Take 001");
		Clips(sprays, 1, "Take 001");
		foreach (GameObject g in new[] { zoe, casco, sprays }) g.AddComponent<PlayAnimationsBoa>();
		ParticleSystem ps = chispas.AddComponent<ParticleSystem>();
		Obj("Rayo").AddComponent<LanzarRaycast>().camara = cam;
		Obj("Suelo").AddComponent<Particulas>().particulas = chispas;
		Player.Frame();

		// Screen (620, 360) maps to world x = -20, where the zoe object stands.
		Player.Press(620, 360);
		Player.Frame();
		Assert.True(az.IsPlaying("Take 001"));
		Assert.False(az.IsPlaying("Take 002"));
		Player.Run(2f);
		Assert.True(az.IsPlaying("Take 002"));

		// Screen (660, 360) maps to world x = 20, where the helmet stands.
		Player.Press(660, 360);
		Player.Frame();
		Assert.True(ac.IsPlaying("Take 001"));
		Player.Run(2f);
		Assert.False(ps.isPlaying);

		// Screen (640, 340) maps to world z = -20, where the sprays stand.
		Player.Press(640, 340);
		Player.Frame();
		Assert.True(A(sprays).IsPlaying("Take 001"));

		// Screen (640, 400) maps to world z = 40, open floor. The helmet's clip stops and the
		// sparks play, placed at x = 0, z = 40.
		Player.Press(640, 400);
		Player.Frame();
		Assert.False(ac.isPlaying);
		Assert.True(ps.isPlaying);
		Assert.Equal(new Vector3(0, 15.5f, 40), chispas.transform.position);
	}
}
