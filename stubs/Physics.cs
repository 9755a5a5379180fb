// Stand-in for the Unity engine's physics, kept plain: a collider is an unrotated box the size of
// its object's scale around its position; rays hit the nearest one; rigidbodies fall under
// gravity; overlaps that begin raise OnTriggerEnter (Player runs the steps).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;

		internal bool Activo => enabled && gameObject.EnEscena && gameObject.activeInHierarchy;

		internal void Caja(out Vector3 min, out Vector3 max)
		{
			Vector3 c = transform.position, s = transform.escalaMundo;
			Vector3 m = new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)) / 2;
			min = c - m;
			max = c + m;
		}

		/// <summary>The rigidbody on this object or the nearest parent that has one.</summary>
		internal Rigidbody Cuerpo
		{
			get
			{
				for (Transform t = transform; t != null; t = t.parent)
					if (t.GetComponent<Rigidbody>() is Rigidbody r) return r;
				return null;
			}
		}
	}

	public class Rigidbody : Component
	{
		internal Vector3 velocidad;

		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public bool freezeRotation { get; set; }
	}

	public struct RaycastHit
	{
		public Collider collider { get; internal set; }
		public Vector3 point { get; internal set; }
	}

	public static class Physics
	{
		public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);

		public static bool Raycast(Ray ray, out RaycastHit hitInfo)
		{
			hitInfo = default;
			float mejor = float.PositiveInfinity;
			foreach (Collider c in Colliders())
			{
				c.Caja(out Vector3 min, out Vector3 max);
				// A ray starting inside a box hits it at distance 0; Unity's raycasts miss
				// colliders that hold the origin.
				if (Corte(ray, min, max, out float d) && d < mejor)
				{
					mejor = d;
					hitInfo = new RaycastHit { collider = c, point = ray.origin + ray.direction * d };
				}
			}
			return hitInfo.collider != null;
		}

		static bool Corte(Ray ray, Vector3 min, Vector3 max, out float d)
		{
			float t0 = 0, t1 = float.PositiveInfinity;
			float[] o = { ray.origin.x, ray.origin.y, ray.origin.z }, v = { ray.direction.x, ray.direction.y, ray.direction.z };
			float[] a = { min.x, min.y, min.z }, b = { max.x, max.y, max.z };
			for (int i = 0; i < 3; i++)
			{
				if (Math.Abs(v[i]) < 1e-9f)
				{
					if (o[i] < a[i] || o[i] > b[i]) { d = 0; return false; }
					continue;
				}
				float p = (a[i] - o[i]) / v[i], q = (b[i] - o[i]) / v[i];
				t0 = Math.Max(t0, Math.Min(p, q));
				t1 = Math.Min(t1, Math.Max(p, q));
			}
			d = t0;
			return t0 <= t1;
		}

		internal static List<Collider> Colliders()
		{
			List<Collider> lista = new List<Collider>();
			foreach (GameObject go in Player.objetos)
				foreach (Component c in go.componentes)
					if (c is Collider col && col.Activo) lista.Add(col);
			return lista;
		}

		/// <summary>One fixed step of gravity.</summary>
		internal static void Paso(float dt)
		{
			foreach (GameObject go in Player.objetos.ToArray())
				if (go.EnEscena && go.activeInHierarchy && go.GetComponent<Rigidbody>() is Rigidbody r)
				{
					if (r.isKinematic || !r.useGravity) { r.velocidad = Vector3.zero; continue; }
					r.velocidad += gravity * dt;
					// Nothing stops a falling body; colliders do not block it as in Unity.
					r.transform.position += r.velocidad * dt;
				}
		}

		static HashSet<(Collider, Collider)> solapados = new HashSet<(Collider, Collider)>();

		internal static void Olvidar() => solapados.Clear();

		/// <summary>Pairs that began to overlap since the last check, one of them with a rigidbody.</summary>
		internal static List<(Collider, Collider)> Disparos()
		{
			List<Collider> lista = Colliders();
			HashSet<(Collider, Collider)> ahora = new HashSet<(Collider, Collider)>();
			List<(Collider, Collider)> nuevos = new List<(Collider, Collider)>();
			// No collider needs to be a trigger here, and only entries are reported, with no stay
			// or exit.
			for (int i = 0; i < lista.Count; i++)
				for (int j = i + 1; j < lista.Count; j++)
				{
					Collider p = lista[i], q = lista[j];
					Rigidbody rp = p.Cuerpo, rq = q.Cuerpo;
					if ((rp == null && rq == null) || rp == rq || p.gameObject == q.gameObject) continue;
					p.Caja(out Vector3 a0, out Vector3 a1);
					q.Caja(out Vector3 b0, out Vector3 b1);
					if (a0.x < b1.x && b0.x < a1.x && a0.y < b1.y && b0.y < a1.y && a0.z < b1.z && b0.z < a1.z)
					{
						ahora.Add((p, q));
						if (!solapados.Contains((p, q))) nuevos.Add((p, q));
					}
				}
			solapados = ahora;
			return nuevos;
		}
	}
}
