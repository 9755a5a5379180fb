// Stand-in for the Unity engine's services that the game's scripts call: time, screen, input,
// logging, application and scene loading, saved preferences, immediate-mode GUI, sound, particles
// and the legacy Animation and Animator components. Nothing is drawn or heard; values are kept.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public static class Time
	{
		public static float time => (float)Player.tiempo;
		public static float deltaTime { get; internal set; }
		public static float fixedDeltaTime => 0.02f;
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 unless the host sets it; Unity reports the device's screen.
		/// </summary>
		public static int width { get; internal set; } = 1280;
		public static int height { get; internal set; } = 720;
	}

	public static class Input
	{
		internal static bool pulsado;

		public static Vector3 mousePosition { get; internal set; }
		/// <summary>
		/// Only the left button (0) is ever down; Unity also reports buttons 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) => button == 0 && pulsado;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
		public static void DrawLine(Vector3 start, Vector3 end, Color color) { }
	}

	public static class Application
	{
		/// <summary>The folder exists, as on the device.</summary>
		public static string persistentDataPath => Directory.CreateDirectory(Player.DataPath).FullName;
		public static string loadedLevelName { get; internal set; } = "";

		/// <summary>
		/// Nothing is opened; the link is printed and kept in Player.Url, where Unity opens it in
		/// the browser.
		/// </summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("OpenURL " + url);
			Player.Url = url;
		}

		public static void LoadLevel(string name) => Player.Cargar(name, false);
		public static AsyncOperation LoadLevelAsync(string name) => Player.Cargar(name, false);
		public static AsyncOperation LoadLevelAdditiveAsync(string name) => Player.Cargar(name, true);
	}

	/// <summary>Kept in a file under the data folder, one "key=value" a line.</summary>
	public static class PlayerPrefs
	{
		static string Ruta => Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt");

		static Dictionary<string, string> Leer()
		{
			Dictionary<string, string> d = new Dictionary<string, string>();
			if (File.Exists(Ruta))
				foreach (string linea in File.ReadAllLines(Ruta))
				{
					int i = linea.IndexOf('=');
					if (i > 0) d[linea.Substring(0, i)] = linea.Substring(i + 1);
				}
			return d;
		}

		static void Escribir(Dictionary<string, string> d)
		{
			List<string> lineas = new List<string>();
			foreach (KeyValuePair<string, string> par in d) lineas.Add(par.Key + "=" + par.Value);
			File.WriteAllLines(Ruta, lineas);
		}

		public static bool HasKey(string key) => Leer().ContainsKey(key);

		/// <summary>
		/// Each call rewrites the file at once, where Unity keeps changes in memory until Save or
		/// quit.
		/// </summary>
		public static void SetInt(string key, int value)
		{
			Dictionary<string, string> d = Leer();
			d[key] = value.ToString();
			Escribir(d);
		}

		public static void DeleteKey(string key)
		{
			Dictionary<string, string> d = Leer();
			if (d.Remove(key)) Escribir(d);
		}
	}

	public sealed class GUIStyle
	{
		public static GUIStyle none { get; } = new GUIStyle();
	}

	public static class GUI
	{
		public static Color color { get; set; } = Color.white;
		public static int depth { get; set; }

		public static void DrawTexture(Rect position, Texture image) { }

		/// <summary>True in the frame of a press inside the rectangle; y counts from the top.</summary>
		public static bool Button(Rect position, Texture image, GUIStyle style) =>
			Input.pulsado && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
	}

	public class AudioSource : Behaviour
	{
		public bool isPlaying { get; private set; }

		/// <summary>
		/// isPlaying becomes true and never falls back, where Unity clears it when the clip ends.
		/// </summary>
		public void Play() => isPlaying = true;
	}

	public static class AudioListener
	{
		public static bool pause { get; set; }
		public static float volume { get; set; } = 1;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;
	}

	public class AnimationClip : Object
	{
		public float length { get; }

		public AnimationClip(float length)
		{
			this.length = length;
		}
	}

	public class AnimationState
	{
		internal bool reproduciendo;

		public string name { get; internal set; }
		public float time { get; set; }
		public float speed { get; set; } = 1;
		public float length { get; internal set; }
	}

	/// <summary>The legacy Animation component: clips play by name and their time runs every frame.</summary>
	public class Animation : Behaviour
	{
		List<AnimationState> estados = new List<AnimationState>();
		List<AnimationState> cola = new List<AnimationState>();

		public AnimationState this[string name] => estados.Find(s => s.name == name);

		public bool isPlaying => estados.Exists(s => s.reproduciendo);

		public void AddClip(AnimationClip clip, string newName)
		{
			estados.Add(new AnimationState { name = newName, length = clip.length });
		}

		public bool Play() => estados.Count > 0 && Play(estados[0].name);

		/// <summary>Stops the other clips; a clip that already plays is not rewound.</summary>
		public bool Play(string animation)
		{
			AnimationState s = this[animation];
			if (s == null) return false;
			foreach (AnimationState otro in estados)
				if (otro != s && otro.reproduciendo) Parar(otro);
			if (!s.reproduciendo) { s.time = 0; s.reproduciendo = true; }
			return true;
		}

		/// <summary>Starts the clip once the clips that play now have ended.</summary>
		public AnimationState PlayQueued(string animation)
		{
			AnimationState s = this[animation];
			if (s != null) cola.Add(s);
			return s;
		}

		public bool IsPlaying(string name) => name != null && this[name] is AnimationState s && s.reproduciendo;

		public void Stop(string name)
		{
			AnimationState s = this[name];
			if (s != null) Parar(s);
		}

		static void Parar(AnimationState s)
		{
			s.reproduciendo = false;
			s.time = 0;
		}

		internal void Avanzar(float dt)
		{
			foreach (AnimationState s in estados)
			{
				if (!s.reproduciendo) continue;
				s.time += dt * s.speed;
				// Every clip stops at its length; wrap modes such as Loop are not kept, unlike
				// Unity.
				if (s.time >= s.length) Parar(s);
			}
			if (cola.Count > 0 && !isPlaying)
			{
				cola[0].time = 0;
				cola[0].reproduciendo = true;
				cola.RemoveAt(0);
			}
		}

		internal override Component Copia()
		{
			Animation a = (Animation)base.Copia();
			a.estados = estados.ConvertAll(s => new AnimationState { name = s.name, length = s.length, speed = s.speed });
			a.cola = new List<AnimationState>();
			return a;
		}
	}

	public struct AnimatorStateInfo
	{
		internal string estado;

		public float normalizedTime { get; internal set; }
		public bool IsName(string name) => estado == name;
	}

	/// <summary>The controller asset is not rebuilt: the state is whatever the host last played.</summary>
	public class Animator : Behaviour
	{
		readonly Dictionary<string, int> enteros = new Dictionary<string, int>();
		AnimatorStateInfo info;

		public float speed { get; set; } = 1;

		public void SetInteger(string name, int value) => enteros[name] = value;
		public int GetInteger(string name) => enteros.TryGetValue(name, out int v) ? v : 0;
		/// <summary>
		/// Only this call moves normalizedTime; it does not advance with frames as in Unity.
		/// </summary>
		public void ForceStateNormalizedTime(float normalizedTime) => info.normalizedTime = normalizedTime;
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => info;
		public void Play(string stateName) => info.estado = stateName;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		public static void LoadScene(string sceneName) => Player.Cargar(sceneName, false);
	}
}
