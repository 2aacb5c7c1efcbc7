// Stand-in for the Unity player that runs a scene: Start once on every behaviour, a click as
// OnMouseDown and OnMouseUp on an object in view, then one frame of Update. A script's exception
// is printed, as Unity's console would, and play goes on. What the screen shows is text: an
// object is in view while its position's x and y lie within 0..1 (viewport coordinates).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Player
	{
		// The sounds played since the last click began.
		public static List<string> sounds = new List<string>();

		// A new scene on a screen of this size: the objects made after this belong to it.
		public Player (int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
			GameObject.all.Clear();
			sounds.Clear();
		}

		public void Start ()
		{
			Frame("Start");
		}

		public void Click (string name)
		{
			sounds.Clear();
			GameObject target = GameObject.all.Find(gameObject => Path(gameObject) == name && InView(gameObject));
			if (target == null)
				Debug.Log(name + " is not on screen");
			else
			{
				Run(() => target.Receive("OnMouseDown"));
				Run(() => target.Receive("OnMouseUp"));
			}
			Frame("Update");
		}

		// Every GUI element in view, by its path: a text with its font size, a texture with its
		// inset width x height and colour alpha. Empty texts and missing textures draw nothing.
		public SortedDictionary<string, string> View ()
		{
			SortedDictionary<string, string> view = new SortedDictionary<string, string>();
			foreach (GameObject gameObject in GameObject.all)
			{
				GUIText text = gameObject.guiText;
				GUITexture texture = gameObject.guiTexture;
				if (!InView(gameObject))
					continue;
				if (text != null && text.text != "")
					view[Path(gameObject)] = "\"" + text.text + "\" size " + text.fontSize;
				if (texture != null && texture.texture != null)
					view[Path(gameObject)] = texture.texture.name + " " + texture.pixelInset.width + "x" + texture.pixelInset.height + " alpha " + texture.color.a;
			}
			return view;
		}

		// Reads "click NAME" and "show" until the input ends, and prints what each click changed.
		public void Play ()
		{
			Start();
			Print(View(), new SortedDictionary<string, string>());
			string line;
			while ((line = System.Console.ReadLine()) != null)
			{
				line = line.Trim();
				if (line == "show")
					Print(View(), new SortedDictionary<string, string>());
				else if (line.StartsWith("click "))
				{
					SortedDictionary<string, string> before = View();
					Click(line.Substring(6));
					Print(View(), before);
					foreach (string sound in sounds)
						System.Console.WriteLine("sound: " + sound);
				}
			}
		}

		static void Print (SortedDictionary<string, string> view, SortedDictionary<string, string> before)
		{
			foreach (KeyValuePair<string, string> shown in view)
			{
				string was;
				if (!before.TryGetValue(shown.Key, out was) || was != shown.Value)
					System.Console.WriteLine(shown.Key + ": " + shown.Value);
			}
			foreach (string gone in before.Keys)
				if (!view.ContainsKey(gone))
					System.Console.WriteLine(gone + ": hidden");
		}

		static void Frame (string methodName)
		{
			foreach (GameObject gameObject in GameObject.all.ToArray())
				foreach (Component component in gameObject.components.ToArray())
					Run(() => GameObject.Call(component, methodName));
		}

		static void Run (System.Func<bool> call)
		{
			try
			{
				call();
			}
			catch (System.Exception exception)
			{
				Debug.Log(exception.GetType().Name + ": " + exception.Message);
			}
		}

		static string Path (GameObject gameObject)
		{
			Transform parent = gameObject.transform.parent;
			return parent == null ? gameObject.name : Path(parent.gameObject) + "/" + gameObject.name;
		}

		static bool InView (GameObject gameObject)
		{
			Vector3 position = gameObject.transform.position;
			return position.x >= 0f && position.x <= 1f && position.y >= 0f && position.y <= 1f;
		}
	}
}
