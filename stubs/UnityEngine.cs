// Stand-in for the Unity 4 engine (UnityEngine.dll): only the members that the game's scripts
// call, kept in memory. There is no renderer or sound device: a texture or clip is a blank
// placeholder named after its path, and a played sound is only written down for the player.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static Object[] FindObjectsOfType (System.Type type)
		{
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in GameObject.all)
				found.AddRange(gameObject.components.FindAll(type.IsInstanceOfType));
			// An array of the asked type, so that the caller's "as GUIText[]" holds.
			Object[] array = (Object[])System.Array.CreateInstance(type, found.Count);
			found.CopyTo(array);
			return array;
		}
	}

	public class GameObject : Object
	{
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }

		public T AddComponent<T> () where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T> () where T : Component
		{
			foreach (Component component in components)
				if (component is T)
					return (T)component;
			return null;
		}

		public void SendMessage (string methodName)
		{
			if (!Receive(methodName))
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}

		// Calls the method, private or public, on every behaviour of this object; false when none has it.
		internal bool Receive (string methodName)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
				received |= Call(component, methodName);
			return received;
		}

		internal static bool Call (Component component, string methodName)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			if (method == null || !(component is MonoBehaviour))
				return false;
			method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			return true;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return all.Find(gameObject => gameObject.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		// This object first, then its children, depth first.
		public T GetComponentInChildren<T> () where T : Component
		{
			T found = GetComponent<T>();
			foreach (Transform child in transform.children)
				if (found == null)
					found = child.GetComponentInChildren<T>();
			return found;
		}

		public void SendMessage (string methodName)
		{
			gameObject.SendMessage(methodName);
		}
	}

	public class MonoBehaviour : Component
	{
		// Runs the coroutine to its end at once: WaitForSeconds does not wait.
		public void StartCoroutine (IEnumerator routine)
		{
			while (routine.MoveNext())
			{
			}
		}
	}

	public class Transform : Component
	{
		private Transform parentTransform;
		internal List<Transform> children = new List<Transform>();
		public Vector3 localPosition;

		public Transform parent
		{
			get { return parentTransform; }
			// This stub keeps localPosition when the parent changes, so the world position moves,
			// and the old parent's children list keeps the child. Unity instead keeps the world
			// position and moves the child between the parents' lists.
			set
			{
				parentTransform = value;
				value.children.Add(this);
			}
		}

		public Vector3 position
		{
			// This stub only adds offsets, while Unity also applies the parents' rotation and
			// scale.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}
	}

	public class GUIText : Component
	{
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Component
	{
		public Texture texture;
		public Rect pixelInset;
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Texture : Object
	{
	}

	public class Texture2D : Texture
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public void Stop ()
		{
		}

		public void PlayOneShot (AudioClip clip)
		{
			Player.sounds.Add(clip == null ? "none" : clip.name);
		}

		public void PlayOneShot (AudioClip clip, float volumeScale)
		{
			PlayOneShot(clip);
		}
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public static class Resources
	{
		static string folder = Path.Combine(System.AppContext.BaseDirectory, "Resources");

		// A TextAsset is read from <path>.xml, null when there is none; art and sound are placeholders.
		public static Object Load (string path, System.Type type)
		{
			if (type != typeof(TextAsset))
			{
				// This stub makes up art and sound for any path, whereas Unity gives null when no
				// asset exists at that path.
				Object placeholder = (Object)System.Activator.CreateInstance(type);
				placeholder.name = Path.GetFileName(path);
				return placeholder;
			}
			string file = Path.Combine(folder, path + ".xml");
			if (!File.Exists(file))
				return null;
			TextAsset asset = new TextAsset();
			asset.text = File.ReadAllText(file);
			return asset;
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		public static int Range (int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2 (float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b)
		{
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color (float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			System.Console.WriteLine(message);
		}
	}

	// Saved ints, kept in memory for the run.
	public static class PlayerPrefs
	{
		static Dictionary<string, int> saved = new Dictionary<string, int>();

		public static int GetInt (string key)
		{
			int value;
			return saved.TryGetValue(key, out value) ? value : 0;
		}

		public static void SetInt (string key, int value)
		{
			saved[key] = value;
		}

		/// <summary>
		/// Save writes nothing in this stub; Unity writes the preferences to disk.
		/// </summary>
		public static void Save ()
		{
		}
	}

	public class WaitForSeconds
	{
		public WaitForSeconds (float seconds)
		{
		}
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	[System.AttributeUsage(System.AttributeTargets.Class)]
	public class RequireComponent : System.Attribute
	{
		/// <summary>
		/// This stub ignores the type. Unity adds the required component when the script is added.
		/// </summary>
		public RequireComponent (System.Type type)
		{
		}
	}
}
