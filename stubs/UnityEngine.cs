// Stand-in for the Unity engine (UnityEngine), which is not rebuilt: only the members that the game's
// scripts call, plus the few that the start (example/) and the tests use to play the engine's part.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
	}

	public class MonoBehaviour : Component
	{
		public bool enabled = true;
	}

	public class GameObject
	{
		// The objects of the scene now loaded; SceneManager empties it when a new scene is built.
		internal static readonly List<GameObject> inScene = new List<GameObject>();
		readonly List<Component> components = new List<Component>();
		public string name;
		public string tag = "Untagged";
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			inScene.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public void SetActive(bool value) => activeSelf = value;

		public T GetComponent<T>() where T : class
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public static GameObject FindGameObjectWithTag(string tag) => inScene.Find(o => o.activeSelf && o.tag == tag);
	}

	public class Transform : Component
	{
		readonly List<Transform> children = new List<Transform>();
		public Quaternion rotation;

		public void SetParent(Transform parent) => parent.children.Add(this);

		public Transform FindChild(string name) => children.Find(child => child.gameObject.name == name);

		// Adds to the Euler angles, each kept within 0 to 360 degrees.
		public void Rotate(Vector3 eulers)
		{
			Vector3 e = rotation.eulerAngles;
			rotation.eulerAngles = new Vector3(Wrap(e.x + eulers.x), Wrap(e.y + eulers.y), Wrap(e.z + eulers.z));
		}

		static float Wrap(float degrees) => (degrees % 360 + 360) % 360;

		// The world's up turned by the rotation: z first, then x, then y.
		public Vector3 up
		{
			get
			{
				Vector3 e = rotation.eulerAngles;
				double x = e.x * Math.PI / 180, y = e.y * Math.PI / 180, z = e.z * Math.PI / 180;
				return new Vector3((float)(Math.Cos(z) * Math.Sin(x) * Math.Sin(y) - Math.Sin(z) * Math.Cos(y)),
					(float)(Math.Cos(z) * Math.Cos(x)),
					(float)(Math.Sin(z) * Math.Sin(y) + Math.Cos(z) * Math.Sin(x) * Math.Cos(y)));
			}
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator *(Vector3 v, float d) => new Vector3(v.x * d, v.y * d, v.z * d);

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "({0:F1}, {1:F1}, {2:F1})", x, y, z);
	}

	// Keeps the Euler angles only, which is all that Rotate and copying a rotation need.
	public struct Quaternion
	{
		public Vector3 eulerAngles;
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			a = 1;
		}

		public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
	}

	public class Texture
	{
		public string name;
	}

	public class Material
	{
		public Color color = new Color(1, 1, 1);
		public Texture mainTexture;
	}

	public class MeshRenderer : Component
	{
		public Material material = new Material();
		public Material[] materials => new[] { material };
	}

	// Set by the engine's part each frame.
	public static class Time
	{
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public static class Mathf
	{
		// Math.Round sends halves to the even neighbour, as Unity does.
		public static int RoundToInt(float f) => (int)Math.Round(f);
		public static float Max(float a, float b) => Math.Max(a, b);
	}

	// Kept in memory for the run.
	public static class PlayerPrefs
	{
		static readonly SortedDictionary<string, int> prefs = new SortedDictionary<string, int>();

		public static int GetInt(string key) => prefs.TryGetValue(key, out int value) ? value : 0;
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static void DeleteAll() => prefs.Clear();
		// What is saved so far, for the start to show.
		public static IEnumerable<KeyValuePair<string, int>> All => prefs;
	}

	public static class Application
	{
		public static void LoadLevel(string name) => SceneManager.LoadScene(name);
		public static void LoadLevel(int index) => SceneManager.LoadScene(index);
		public static int loadedLevel => SceneManager.activeSceneIndex;
	}
}
