// Stand-in for the Unity engine's rendering types. Nothing is drawn: renderers, materials,
// textures with their pixels, cameras and sprites only keep the values the game's scripts set and
// read. Graphics.Blit lets the host put a picture into a camera's texture, as the camera would.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material mat;

		public bool enabled { get; set; } = true;

		/// <summary>One material per renderer.</summary>
		public Material material { get => mat ??= new Material(); set => mat = value; }
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Material : Object
	{
		readonly Dictionary<string, Texture> texturas = new Dictionary<string, Texture>();
		readonly Dictionary<string, Vector2> desplazamientos = new Dictionary<string, Vector2>();
		readonly Dictionary<string, Vector2> escalas = new Dictionary<string, Vector2>();

		public Texture mainTexture { get => GetTexture("_MainTex"); set => SetTexture("_MainTex", value); }
		public Vector2 mainTextureOffset { get => GetTextureOffset("_MainTex"); set => SetTextureOffset("_MainTex", value); }

		public void SetTexture(string name, Texture value) => texturas[name] = value;
		public Texture GetTexture(string name) => texturas.TryGetValue(name, out Texture t) ? t : null;
		public void SetTextureOffset(string name, Vector2 value) => desplazamientos[name] = value;
		public Vector2 GetTextureOffset(string name) => desplazamientos.TryGetValue(name, out Vector2 v) ? v : Vector2.zero;
		public void SetTextureScale(string name, Vector2 value) => escalas[name] = value;
		public Vector2 GetTextureScale(string name) => escalas.TryGetValue(name, out Vector2 v) ? v : new Vector2(1, 1);
	}

	public class Texture : Object
	{
		internal Color[] pixeles;

		public int width { get; private set; }
		public int height { get; private set; }

		internal Texture(int width, int height)
		{
			this.width = width;
			this.height = height;
			pixeles = new Color[width * height];
		}

		public Color GetPixel(int x, int y) =>
			x < 0 || y < 0 || x >= width || y >= height ? Color.clear : pixeles[y * width + x];
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height) : base(width, height) { }

		public void SetPixel(int x, int y, Color color)
		{
			if (x >= 0 && y >= 0 && x < width && y < height) pixeles[y * width + x] = color;
		}

		public void Apply() { }

		/// <summary>Copies from RenderTexture.active.</summary>
		public void ReadPixels(Rect source, int destX, int destY)
		{
			RenderTexture origen = RenderTexture.active;
			if (origen == null) return;
			for (int y = 0; y < (int)source.height; y++)
				for (int x = 0; x < (int)source.width; x++)
					SetPixel(destX + x, destY + y, origen.GetPixel((int)source.x + x, (int)source.y + y));
		}
	}

	public class RenderTexture : Texture
	{
		public static RenderTexture active { get; set; }

		public RenderTexture(int width, int height, int depth) : base(width, height) { }
	}

	public static class Graphics
	{
		/// <summary>Copies the source's pixels into the destination, stretched to its size.</summary>
		public static void Blit(Texture source, RenderTexture dest)
		{
			for (int y = 0; y < dest.height; y++)
				for (int x = 0; x < dest.width; x++)
					dest.pixeles[y * dest.width + x] = source.GetPixel(x * source.width / dest.width, y * source.height / dest.height);
		}
	}

	public class Camera : Behaviour
	{
		public RenderTexture targetTexture { get; set; }

		/// <summary>The first enabled camera of the scene.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Player.objetos)
					if (go.EnEscena && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}

		/// <summary>
		/// Orthographic: one pixel is one unit from the screen's centre along the camera's right and
		/// up axes; the ray runs along its forward axis.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 pos)
		{
			Quaternion r = transform.rotation;
			Vector3 origen = transform.position + r * Vector3.right * (pos.x - Screen.width / 2f) + r * Vector3.up * (pos.y - Screen.height / 2f);
			return new Ray(origen, r * Vector3.forward);
		}
	}

	public class Sprite : Object
	{
	}
}
