// Stand-in for the Unity engine's object model: objects, game objects, components, transforms,
// behaviours and coroutines. Written from what the game's scripts call; the frame loop that drives
// them is Player.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destruido;
		string nombre;

		public virtual string name { get => nombre; set => nombre = value; }

		internal static bool Vivo(Object o) => o is not null && !o.destruido;

		public static implicit operator bool(Object o) => Vivo(o);
		public static bool operator ==(Object a, Object b) => Vivo(a) || Vivo(b) ? ReferenceEquals(a, b) : true;
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => o is Object obj ? this == obj : o is null && !Vivo(this);
		public override int GetHashCode() => base.GetHashCode();
		/// <summary>
		/// Gives the bare name; Unity adds the type in brackets, as in "Name
		/// (UnityEngine.GameObject)".
		/// </summary>
		public override string ToString() => name;

		/// <summary>Takes effect at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (Vivo(obj)) Player.porDestruir.Add(obj);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (!Vivo(target)) return;
			GameObject go = target is Component c ? c.gameObject : (GameObject)target;
			go.transform.root.gameObject.conservado = true;
		}

		public static Object Instantiate(Object original)
		{
			// A component passed in makes this cast throw, where Unity clones its object and
			// returns the copied component.
			GameObject go = (GameObject)original;
			return Player.Clonar(go, go.transform.position, go.transform.rotation);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) =>
			Player.Clonar((GameObject)original, position, rotation);

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Player.objetos)
				if (go.EnEscena && go.activeInHierarchy)
					foreach (Component c in go.componentes)
						if (c is T t) return t;
			return null;
		}
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal Transform t;
		internal bool activo = true, prefab, conservado;

		public GameObject(string name)
		{
			this.name = name;
			t = new Transform();
			Agregar(t);
			Player.objetos.Add(this);
		}

		internal bool EnEscena => !destruido && !prefab;
		public Transform transform => t;
		public GameObject gameObject => this;
		public bool activeSelf => activo;
		public bool activeInHierarchy => activo && !destruido && (t.parent == null || t.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activo = value;
			if (value && EnEscena && activeInHierarchy) Player.Despertar(this);
		}

		internal void Agregar(Component c)
		{
			c.go = this;
			componentes.Add(c);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			if (c is Transform nuevo)
			{
				// A RectTransform takes the place of the plain Transform.
				nuevo.Tomar(t);
				componentes[componentes.IndexOf(t)] = nuevo;
				nuevo.go = this;
				t = nuevo;
				return c;
			}
			Agregar(c);
			return c;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in componentes)
				if (c is T found && !c.destruido) return found;
			return default;
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			List<T> lista = new List<T>();
			Recoger(lista, includeInactive);
			return lista.ToArray();
		}

		void Recoger<T>(List<T> lista, bool inactivos)
		{
			if (!inactivos && !activeInHierarchy) return;
			foreach (Component c in componentes)
				if (c is T found) lista.Add(found);
			foreach (Transform hijo in t.hijos)
				hijo.gameObject.Recoger(lista, inactivos);
		}

		/// <summary>Finds an active object of the scene by its exact name.</summary>
		public static GameObject Find(string name)
		{
			// A name with slashes is matched whole, not as a path down the hierarchy as in Unity.
			foreach (GameObject go in Player.objetos)
				if (go.EnEscena && go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;

		public GameObject gameObject => go;
		public Transform transform => go.transform;
		public override string name { get => go.name; set => go.name = value; }

		public T GetComponent<T>() => go.GetComponent<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) => go.GetComponentsInChildren<T>(includeInactive);

		internal virtual Component Copia() => (Component)MemberwiseClone();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool despierto, iniciado;

		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine c = new Coroutine { duena = this, rutina = routine };
			c.Avanzar();
			if (!c.terminada) Player.rutinas.Add(c);
			return c;
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> hijos = new List<Transform>();
		Transform padre;

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		internal void Copiar(Transform otro)
		{
			localPosition = otro.localPosition;
			localRotation = otro.localRotation;
			localScale = otro.localScale;
		}

		/// <summary>Takes the place of another transform, with its values, parent and children.</summary>
		internal void Tomar(Transform viejo)
		{
			Copiar(viejo);
			padre = viejo.padre;
			if (padre != null) padre.hijos[padre.hijos.IndexOf(viejo)] = this;
			hijos.AddRange(viejo.hijos);
			foreach (Transform hijo in hijos) hijo.padre = this;
		}

		/// <summary>
		/// Scales multiply axis by axis down the chain, ignoring rotations between levels; Unity
		/// composes full matrices, so a rotated parent with unequal scale gives other results.
		/// </summary>
		internal Vector3 escalaMundo => padre == null ? localScale : Vector3.Scale(padre.escalaMundo, localScale);

		public Vector3 position
		{
			get => padre == null ? localPosition : padre.position + padre.rotation * Vector3.Scale(padre.escalaMundo, localPosition);
			set
			{
				if (padre == null) { localPosition = value; return; }
				Vector3 v = Quaternion.Inverse(padre.rotation) * (value - padre.position);
				Vector3 s = padre.escalaMundo;
				localPosition = new Vector3(s.x == 0 ? 0 : v.x / s.x, s.y == 0 ? 0 : v.y / s.y, s.z == 0 ? 0 : v.z / s.z);
			}
		}

		public Quaternion rotation
		{
			get => padre == null ? localRotation : padre.rotation * localRotation;
			set => localRotation = padre == null ? value : Quaternion.Inverse(padre.rotation) * value;
		}

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get => padre;
			set
			{
				// Local scale is kept as it is, so world scale can change; Unity's parent setter
				// adjusts it too.
				Vector3 p = position;
				Quaternion r = rotation;
				padre?.hijos.Remove(this);
				padre = value;
				padre?.hijos.Add(this);
				position = p;
				rotation = r;
			}
		}

		internal void Soltar()
		{
			padre?.hijos.Remove(this);
			padre = null;
		}

		public Transform root => padre == null ? this : padre.root;
		public int childCount => hijos.Count;
		public Transform GetChild(int index) => hijos[index];
		public IEnumerator GetEnumerator() => hijos.ToArray().GetEnumerator();

		public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 d = worldPosition - position;
			if (d.magnitude > 1e-6f) rotation = Quaternion.LookRotation(d);
		}
	}

	public class RectTransform : Transform
	{
	}

	public sealed class Coroutine
	{
		internal MonoBehaviour duena;
		internal IEnumerator rutina;
		internal object espera;
		internal double hasta;
		internal int cuadro;
		internal bool terminada, alFinal;

		internal void Avanzar()
		{
			bool sigue;
			try { sigue = rutina.MoveNext(); }
			catch (Exception e) { Player.Error(e); sigue = false; }
			if (!sigue) { terminada = true; return; }
			espera = rutina.Current;
			cuadro = Player.cuadro;
			alFinal = Player.finDeCuadro;
			if (espera is WaitForSeconds w) hasta = Player.tiempo + w.segundos;
			if (espera is IEnumerator anidada) espera = duena.StartCoroutine(anidada);
		}

		/// <summary>Whether the wait is over, in the coroutine phase or at the end of the frame.</summary>
		internal bool Lista(bool finDeCuadro)
		{
			if (espera is WaitForEndOfFrame) return finDeCuadro && !(cuadro == Player.cuadro && alFinal);
			if (finDeCuadro || cuadro == Player.cuadro) return false;
			switch (espera)
			{
				case WaitForSeconds _: return Player.tiempo >= hasta - 1e-9;
				case AsyncOperation op: return op.isDone;
				case Coroutine c: return c.terminada;
				default: return true;
			}
		}
	}

	public sealed class WaitForSeconds
	{
		internal readonly float segundos;

		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	public sealed class WaitForEndOfFrame
	{
	}

	public sealed class AsyncOperation
	{
		public bool isDone { get; internal set; }
	}
}
