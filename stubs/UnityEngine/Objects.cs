// Stand-in for Unity's engine: objects, components, sprites, textures and Resources.Load.
// Nothing is rendered: the game objects are listed so that the player can print the active sprites.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1f, 1f, 1f);
	}

	public class MonoBehaviour : Component
	{
		public static void print(object message) => Console.WriteLine(message);
	}

	public class GameObject : Object
	{
		// Every game object made, in order, for the player to print.
		public static readonly List<GameObject> all = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public readonly Transform transform = new Transform();
		public bool activeSelf = true;

		public GameObject()
		{
			name = "New Game Object";
			transform.gameObject = this;
			all.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return null;
		}

		public void SetActive(bool value) => activeSelf = value;
	}

	public class Material : Object
	{
		public Color color = Color.white;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
	}

	public class Sprite : Object
	{
		public Texture2D texture;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
			=> new Sprite { texture = texture, name = texture.name };
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture { }

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");

		// A PNG as a Texture2D (its size from the header), a .guiskin as a GUISkin, a .txt as a TextAsset.
		public static Object Load(string path)
		{
			string file = Path.Combine(folder, path);
			if (File.Exists(file + ".png"))
			{
				byte[] header = new byte[24];
				using (FileStream stream = File.OpenRead(file + ".png")) stream.ReadExactly(header);
				return new Texture2D { name = path, width = bigendian(header, 16), height = bigendian(header, 20) };
			}
			if (File.Exists(file + ".guiskin")) return GUISkin.parse(path, File.ReadAllLines(file + ".guiskin"));
			if (File.Exists(file + ".txt")) return new TextAsset { name = path, text = File.ReadAllText(file + ".txt") };
			return null;
		}

		static int bigendian(byte[] b, int at) => b[at] << 24 | b[at + 1] << 16 | b[at + 2] << 8 | b[at + 3];
	}
}
