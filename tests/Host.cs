using System;
using System.IO;
using UnityEngine;
using Vuforia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Does the host's part for a test: each starts from a reset player with its own data folder, and
/// builds what the scene would hold.
/// </summary>
public abstract class Host : IDisposable
{
	protected readonly string carpeta = Path.Combine(Path.GetTempPath(), "pruebas-" + Guid.NewGuid().ToString("N"));

	protected Host()
	{
		Player.Reset();
		Player.DataPath = carpeta;
	}

	public void Dispose()
	{
		Player.Reset();
		if (Directory.Exists(carpeta)) Directory.Delete(carpeta, true);
	}

	/// <summary>A new object, under the parent if one is given.</summary>
	protected static GameObject Obj(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>A new object with a collider, so it takes taps.</summary>
	protected static GameObject Solid(string name, GameObject parent = null)
	{
		GameObject go = Obj(name, parent);
		go.AddComponent<Collider>();
		return go;
	}

	/// <summary>Adds clips of one length to the object's Animation.</summary>
	protected static Animation Clips(GameObject go, float length, params string[] names)
	{
		Animation a = go.GetComponent<Animation>() ?? go.AddComponent<Animation>();
		foreach (string n in names) a.AddClip(new AnimationClip(length), n);
		return a;
	}

	/// <summary>The capture region that the page handlers fit to the page seen; its camera, returned.</summary>
	protected static Camera Region()
	{
		GameObject region = Obj("Region_Capture_Unity");
		region.AddComponent<RenderTextureCamera>();
		region.AddComponent<Region_Capture>();
		region.AddComponent<MeshRenderer>();
		return Obj("Render_Texture_Camera", region).AddComponent<Camera>();
	}

	/// <summary>A page the camera can see: an image target named and sized.</summary>
	protected static ImageTargetBehaviour Pagina(string nombre, float ancho, float alto)
	{
		ImageTargetBehaviour itb = Obj("Pagina " + nombre).AddComponent<ImageTargetBehaviour>();
		Player.Target(itb, nombre, new Vector2(ancho, alto));
		return itb;
	}

	/// <summary>An object with a Text, an Image or another component, returned.</summary>
	protected static T With<T>(string name, GameObject parent = null) where T : Component, new() =>
		Obj(name, parent).AddComponent<T>();
}
