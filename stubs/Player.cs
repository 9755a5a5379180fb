// Stand-in for the engine's player and input: the host that runs the game's scripts. It steps the
// frame loop (Awake/Start, fixed steps, Update, coroutines, animation, triggers, OnGUI, end of
// frame, destroys and scene loads), takes touches and presses, and sets what the device would
// (screen size, data folder, what the AR camera sees). Tests and the example drive only this.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using Vuforia;
using Object = UnityEngine.Object;

public static class Player
{
	internal static readonly List<GameObject> objetos = new List<GameObject>();
	internal static readonly List<Coroutine> rutinas = new List<Coroutine>();
	internal static readonly List<Object> porDestruir = new List<Object>();
	static readonly List<(string nombre, bool aditiva, AsyncOperation op)> cargas = new List<(string, bool, AsyncOperation)>();
	static readonly Dictionary<string, Action> escenas = new Dictionary<string, Action>();
	static readonly Dictionary<(Type, string), MethodInfo> metodos = new Dictionary<(Type, string), MethodInfo>();
	static readonly string rutaInicial = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".player-data");
	internal static double tiempo, fijo;
	internal static int cuadro;
	internal static bool finDeCuadro;
	static Vector3? presion;

	/// <summary>The last address that Application.OpenURL opened.</summary>
	public static string Url { get; internal set; }

	/// <summary>The folder behind Application.persistentDataPath.</summary>
	public static string DataPath { get; set; } = rutaInicial;

	/// <summary>One frame of the loop.</summary>
	public static void Frame(float deltaTime = 1f / 60)
	{
		cuadro++;
		tiempo += deltaTime;
		if (presion is Vector3 punto)
		{
			Input.mousePosition = punto;
			Input.pulsado = true;
			presion = null;
		}
		Iniciar();
		Time.deltaTime = Time.fixedDeltaTime;
		while (fijo + 0.02 <= tiempo + 1e-9)
		{
			fijo += 0.02;
			Difundir("FixedUpdate");
			Physics.Paso(0.02f);
		}
		Time.deltaTime = deltaTime;
		Difundir("Update");
		Reanudar(false);
		foreach (GameObject go in objetos.ToArray())
			if (go.EnEscena && go.activeInHierarchy && go.GetComponent<Animation>() is Animation a && a.enabled) a.Avanzar(deltaTime);
		foreach ((Collider p, Collider q) in Physics.Disparos())
		{
			Enviar(p.gameObject, "OnTriggerEnter", q);
			Enviar(q.gameObject, "OnTriggerEnter", p);
		}
		Difundir("OnGUI");
		finDeCuadro = true;
		Reanudar(true);
		finDeCuadro = false;
		Destruir();
		Cargas();
		Input.pulsado = false;
	}

	/// <summary>Frames of 1/60 s until that much game time has passed.</summary>
	public static void Run(float seconds)
	{
		double fin = tiempo + seconds - 1e-6;
		while (tiempo < fin) Frame();
	}

	/// <summary>A touch on a 3D object: OnMouseDown, if it is active and has an enabled collider.</summary>
	public static void Tap(GameObject target)
	{
		if (target && target.activeInHierarchy && target.GetComponent<Collider>() is Collider c && c.enabled)
			Enviar(target, "OnMouseDown", null);
	}

	/// <summary>A press on a UI element: OnClick and the click handlers, if it is active.</summary>
	public static void Click(GameObject target)
	{
		if (!target || !target.activeInHierarchy) return;
		Enviar(target, "OnClick", null);
		foreach (Component c in target.componentes.ToArray())
			if (c is IPointerClickHandler h && (c is not Behaviour b || b.enabled))
				try { h.OnPointerClick(new PointerEventData()); } catch (Exception e) { Error(e); }
	}

	/// <summary>A press at a screen point (from the bottom left) for the next frame.</summary>
	public static void Press(float x, float y) => presion = new Vector3(x, y, 0);

	/// <summary>Takes an object out of the scene as a prefab asset that Instantiate can copy.</summary>
	public static void Prefab(GameObject asset)
	{
		asset.transform.parent = null;
		foreach (Transform t in asset.GetComponentsInChildren<Transform>(true)) t.gameObject.prefab = true;
	}

	/// <summary>Registers what a scene holds; loading the scene runs it.</summary>
	public static void Scene(string name, Action build) => escenas[name] = build;

	public static void Resolution(int width, int height)
	{
		Screen.width = width;
		Screen.height = height;
	}

	/// <summary>Names a trackable and gives an image target its size.</summary>
	public static void Target(TrackableBehaviour target, string name, Vector2 size)
	{
		target.TrackableName = name;
		if (target is ImageTargetAbstractBehaviour imagen) imagen.tamano = size;
	}

	/// <summary>The AR camera sees or loses the target.</summary>
	public static void Status(TrackableBehaviour target, TrackableBehaviour.Status status) => target.Cambiar(status);

	/// <summary>Destroys every object and sets the stand-in back to its start.</summary>
	public static void Reset()
	{
		foreach (GameObject go in objetos.ToArray()) Quitar(go);
		objetos.Clear();
		rutinas.Clear();
		porDestruir.Clear();
		cargas.Clear();
		escenas.Clear();
		tiempo = fijo = 0;
		cuadro = 0;
		presion = null;
		Time.deltaTime = 0;
		Input.pulsado = false;
		Input.mousePosition = Vector3.zero;
		Application.loadedLevelName = "";
		Url = null;
		DataPath = rutaInicial;
		Resolution(1280, 720);
		GUI.color = Color.white;
		GUI.depth = 0;
		AudioListener.pause = false;
		AudioListener.volume = 1;
		Physics.gravity = new Vector3(0, -9.81f, 0);
		Physics.Olvidar();
		RenderTexture.active = null;
		UnityEngine.Random.azar = new System.Random();
		ScreenshotManager.Olvidar();
	}

	internal static void Error(Exception e) => Console.Error.WriteLine(e);

	static bool Corre(MonoBehaviour m) => !m.destruido && m.enabled && m.gameObject.EnEscena && m.gameObject.activeInHierarchy;

	/// <summary>Awake for the object's behaviours and its active children's that have not had it.</summary>
	internal static void Despertar(GameObject go)
	{
		foreach (MonoBehaviour m in go.GetComponentsInChildren<MonoBehaviour>())
			if (!m.despierto && !m.destruido)
			{
				m.despierto = true;
				Llamar(m, "Awake", null);
			}
	}

	static void Iniciar()
	{
		bool otra = true;
		while (otra)
		{
			otra = false;
			foreach (GameObject go in objetos.ToArray())
				if (go.EnEscena && go.transform.parent == null && go.activeInHierarchy) Despertar(go);
			foreach (GameObject go in objetos.ToArray())
				foreach (Component c in go.componentes.ToArray())
					if (c is MonoBehaviour m && m.despierto && !m.iniciado && Corre(m))
					{
						m.iniciado = true;
						otra = true;
						Llamar(m, "Start", null);
					}
		}
	}

	static void Difundir(string mensaje)
	{
		foreach (GameObject go in objetos.ToArray())
			foreach (Component c in go.componentes.ToArray())
				if (c is MonoBehaviour m && m.iniciado && Corre(m)) Llamar(m, mensaje, null);
	}

	static void Enviar(GameObject go, string mensaje, object arg)
	{
		foreach (Component c in go.componentes.ToArray())
			if (c is MonoBehaviour m && Corre(m)) Llamar(m, mensaje, arg);
	}

	/// <summary>Calls a message by name, whatever its access; an IEnumerator result runs as a coroutine.</summary>
	internal static void Llamar(MonoBehaviour m, string nombre, object arg)
	{
		MethodInfo mi = Metodo(m.GetType(), nombre);
		if (mi == null) return;
		try
		{
			object r = mi.Invoke(m, mi.GetParameters().Length == 0 ? null : new[] { arg });
			if (r is IEnumerator e) m.StartCoroutine(e);
		}
		catch (TargetInvocationException e) { Error(e.InnerException); }
	}

	static MethodInfo Metodo(Type tipo, string nombre)
	{
		if (metodos.TryGetValue((tipo, nombre), out MethodInfo hallado)) return hallado;
		for (Type t = tipo; hallado == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			foreach (MethodInfo mi in t.GetMethods(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				if (mi.Name == nombre && mi.GetParameters().Length <= 1) { hallado = mi; break; }
		return metodos[(tipo, nombre)] = hallado;
	}

	static void Reanudar(bool alFinal)
	{
		foreach (Coroutine c in rutinas.ToArray())
		{
			if (c.terminada) continue;
			if (!c.duena || !c.duena.gameObject.EnEscena || !c.duena.gameObject.activeInHierarchy) c.terminada = true;
			else if (c.Lista(alFinal)) c.Avanzar();
		}
		rutinas.RemoveAll(c => c.terminada);
	}

	static void Destruir()
	{
		foreach (Object o in porDestruir.ToArray())
		{
			if (o is GameObject go) Quitar(go);
			else if (o is Component c) c.gameObject.componentes.Remove(c);
			o.destruido = true;
		}
		porDestruir.Clear();
	}

	static void Quitar(GameObject go)
	{
		if (go.destruido) return;
		go.transform.Soltar();
		foreach (Transform hijo in go.transform) Quitar(hijo.gameObject);
		foreach (Component c in go.componentes)
			if (c is MonoBehaviour m && m.despierto) Llamar(m, "OnDestroy", null);
		go.destruido = true;
		foreach (Component c in go.componentes) c.destruido = true;
		objetos.Remove(go);
	}

	internal static AsyncOperation Cargar(string nombre, bool aditiva)
	{
		AsyncOperation op = new AsyncOperation();
		cargas.Add((nombre, aditiva, op));
		return op;
	}

	/// <summary>
	/// A load destroys every root not kept, runs the scene's builder and wakes what it made, then
	/// tells the survivors; an additive load destroys nothing.
	/// </summary>
	static void Cargas()
	{
		while (cargas.Count > 0)
		{
			(string nombre, bool aditiva, AsyncOperation op) = cargas[0];
			cargas.RemoveAt(0);
			List<GameObject> quedan = new List<GameObject>();
			if (!aditiva)
			{
				foreach (GameObject go in objetos.ToArray())
					if (go.EnEscena && go.transform.parent == null && !go.conservado) Quitar(go);
				quedan.AddRange(objetos);
				Application.loadedLevelName = nombre;
			}
			if (escenas.TryGetValue(nombre, out Action construir)) construir();
			foreach (GameObject go in objetos.ToArray())
				if (go.EnEscena && go.transform.parent == null && go.activeInHierarchy) Despertar(go);
			op.isDone = true;
			foreach (GameObject go in quedan)
				if (go.EnEscena) Enviar(go, "OnLevelWasLoaded", 0);
		}
	}

	internal static GameObject Clonar(GameObject original, Vector3 position, Quaternion rotation)
	{
		Dictionary<Object, Object> mapa = new Dictionary<Object, Object>();
		GameObject clon = Copiar(original, null, mapa);
		clon.name = original.name + "(Clone)";
		if (original.prefab) clon.activo = true;
		clon.transform.position = position;
		clon.transform.rotation = rotation;
		foreach (Object o in mapa.Values)
			for (Type t = o.GetType(); o is Component && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
					if (f.GetValue(o) is Object valor && mapa.TryGetValue(valor, out Object nuevo)) f.SetValue(o, nuevo);
		if (clon.activeInHierarchy) Despertar(clon);
		return clon;
	}

	static GameObject Copiar(GameObject origen, Transform padre, Dictionary<Object, Object> mapa)
	{
		GameObject g = new GameObject(origen.name) { activo = origen.activo };
		if (origen.transform is RectTransform) g.AddComponent<RectTransform>();
		g.transform.parent = padre;
		g.transform.Copiar(origen.transform);
		mapa[origen] = g;
		mapa[origen.transform] = g.transform;
		foreach (Component c in origen.componentes)
		{
			if (c is Transform) continue;
			Component k = c.Copia();
			if (k is MonoBehaviour m) m.despierto = m.iniciado = false;
			g.Agregar(k);
			mapa[c] = k;
		}
		foreach (Transform hijo in origen.transform) Copiar(hijo.gameObject, g.transform, mapa);
		return g;
	}
}
