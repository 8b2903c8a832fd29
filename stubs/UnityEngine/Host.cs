// Stand-in for the Unity engine (UnityEngine): the frame loop and the few calls a host program
// (player/, the tests) needs to build scenes, run frames and deliver input. Unity's player does this
// part; here it is plain and text-only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
	/// <summary>
	/// Drives a text-only imitation of the Unity player loop. LoadScene runs a scene builder
	/// registered by name, then sends Awake and Main to every new script. Each RunFrame advances a
	/// fixed clock and uses reflection to dispatch Start, Update, coroutines, Invoke timers,
	/// physics triggers, LateUpdate and OnGUI to the scripts. Input set between frames (mouse,
	/// keys, axes, clicks and typed text) lives in shared static fields. EndFrame consumes and
	/// clears that input, applies queued destroys and loads any pending scene.
	/// </summary>
	public static class Host
	{
		/// <summary>
		/// Each frame adds exactly this much to the clock, unlike Unity, where Time.deltaTime
		/// follows the real time a frame took.
		/// </summary>
		public const float DeltaTime = 0.02f;

		/// <summary>Where "scene:", "external:" and "exception:" lines go.</summary>
		public static TextWriter Log = Console.Out;

		/// <summary>The file PlayerPrefs are kept in.</summary>
		public static string PrefsPath = "prefs.txt";

		public static bool quitRequested;

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Object> destroyQueue = new List<Object>();
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<PendingInvoke> invokes = new List<PendingInvoke>();
		internal static List<Control> drawing = new List<Control>();
		private static List<Control> drawn = new List<Control>();
		private static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		private static readonly HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
		private static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static bool building;
		internal static float time;
		internal static string levelName = "";
		internal static string pendingLevel;

		internal static Vector2 mouse;
		internal static bool[] mouseDown = new bool[3], mouseUp = new bool[3];
		private static bool[] releaseNext = new bool[3];
		internal static readonly Dictionary<string, int> keysHeld = new Dictionary<string, int>();
		internal static readonly HashSet<string> keysDown = new HashSet<string>();
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		internal static PendingClick click;
		internal static string typed;
		internal static int typedField;

		/// <summary>A control the GUI drew: kind, absolute rectangle (top-left origin) and text.</summary>
		public class Control
		{
			public string kind, text, tooltip;
			public float x, y, width, height;
			internal bool focused, visible;

			/// <summary>The text with rich-text tags removed.</summary>
			public string PlainText
			{
				get { return Regex.Replace(text, "<[^>]*>", ""); }
			}

			public bool Matches(string label)
			{
				return PlainText.Trim() == label || (tooltip != "" && tooltip == label);
			}

			public override string ToString()
			{
				return kind + " " + x + "," + y + " " + width + "x" + height + " " + PlainText.Replace("\n", " / ") + (tooltip == "" ? "" : " [" + tooltip + "]");
			}
		}

		internal class PendingClick
		{
			public Vector2 point;
			public string label;
			public bool used;
		}

		internal class PendingInvoke
		{
			public MonoBehaviour target;
			public string method;
			public float at;
		}

		/// <summary>The controls drawn in the last frame.</summary>
		public static IReadOnlyList<Control> Controls
		{
			get { return drawn; }
		}

		public static string LevelName
		{
			get { return levelName; }
		}

		public static void RegisterScene(string name, Action builder)
		{
			scenes[name] = builder;
		}

		/// <summary>Builds a prefab: objects made inside are assets, kept across scene loads and never updated.</summary>
		public static GameObject Prefab(string name, Action<GameObject> build)
		{
			bool wasBuilding = building;
			building = true;
			var go = new GameObject(name);
			build(go);
			foreach (GameObject part in go.transform.Tree())
			{
				part.isAsset = true;
				objects.Remove(part);
			}
			building = wasBuilding;
			return go;
		}

		/// <summary>Destroys what DontDestroyOnLoad did not keep and builds the named scene: all Awake, then all Main.</summary>
		public static void LoadScene(string name)
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (!go.transform.Root().gameObject.keepOnLoad)
				{
					MarkDestroyed(go);
				}
			}
			levelName = name;
			Log.WriteLine("scene: " + name);
			int first = objects.Count;
			building = true;
			try
			{
				scenes[name]();
			}
			finally
			{
				building = false;
			}
			List<GameObject> built = objects.GetRange(first, objects.Count - first);
			foreach (GameObject go in built)
			{
				foreach (Component c in go.components.ToArray())
				{
					Awake(c);
				}
			}
			foreach (GameObject go in built)
			{
				foreach (Component c in go.components.ToArray())
				{
					if (c is MonoBehaviour mb && !mb.IsDestroyed && !mb.mainDone)
					{
						mb.mainDone = true;
						Call(mb, "Main");
					}
				}
			}
		}

		/// <summary>Runs one frame: Start, Update, coroutines, Invoke, physics, LateUpdate, OnGUI, then end-of-frame destroys and scene loads.</summary>
		public static void RunFrame()
		{
			time += DeltaTime;
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (!mb.started && !mb.IsDestroyed)
				{
					if (!mb.mainDone)
					{
						mb.mainDone = true;
						Call(mb, "Main");
					}
					mb.started = true;
					Call(mb, "Start");
				}
			}
			ForEachStarted("Update");
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.owner.IsDestroyed)
				{
					co.done = true;
				}
				else if (co.Ready())
				{
					co.Step();
				}
			}
			coroutines.RemoveAll(co => co.done);
			foreach (PendingInvoke pending in invokes.ToArray())
			{
				if (pending.target.IsDestroyed || pending.at <= time)
				{
					invokes.Remove(pending);
					if (!pending.target.IsDestroyed)
					{
						Call(pending.target, pending.method);
					}
				}
			}
			// Physics runs here after Update, coroutines and Invoke, unlike Unity, where the
			// physics step and its trigger messages come before Update in a frame.
			Physics();
			ForEachStarted("LateUpdate");
			drawing = new List<Control>();
			GUI.BeginPass();
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (mb.started && mb.enabled && !mb.IsDestroyed && Method(mb.GetType(), "OnGUI") != null)
				{
					GUI.BeginScript();
					Call(mb, "OnGUI");
				}
			}
			drawn = drawing;
			EndFrame();
		}

		private static void EndFrame()
		{
			foreach (Object o in destroyQueue.ToArray())
			{
				if (o is GameObject go)
				{
					foreach (GameObject part in go.transform.Tree())
					{
						MarkDestroyed(part);
					}
					go.transform.parent = null;
				}
				else if (o is Component c && c.gameObject != null)
				{
					c.destroyed = true;
					c.gameObject.components.Remove(c);
				}
			}
			destroyQueue.Clear();
			click = null;
			for (int b = 0; b < 3; b++)
			{
				mouseDown[b] = false;
				mouseUp[b] = releaseNext[b];
				releaseNext[b] = false;
			}
			keysDown.Clear();
			foreach (string key in new List<string>(keysHeld.Keys))
			{
				if (--keysHeld[key] <= 0)
				{
					keysHeld.Remove(key);
				}
			}
			axes.Clear();
			typed = null;
			if (pendingLevel != null)
			{
				string level = pendingLevel;
				pendingLevel = null;
				LoadScene(level);
			}
		}

		private static void Physics()
		{
			var colliders = new List<Collider>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.IsDestroyed)
				{
					continue;
				}
				Rigidbody body = go.GetComponent<Rigidbody>();
				if (body != null)
				{
					// A body moves only by its velocity here; unlike Unity, no gravity or other
					// force changes it.
					go.transform.position = go.transform.position + body.velocity * DeltaTime;
				}
				Collider collider = go.GetComponent<Collider>();
				if (collider != null)
				{
					colliders.Add(collider);
				}
			}
			// Every collider is treated as a sphere of its scaled radius, and only OnTriggerEnter
			// and OnTriggerStay are sent; Unity tests the real shapes and also sends OnTriggerExit
			// when a pair separates.
			var now = new HashSet<(Collider, Collider)>();
			for (int i = 0; i < colliders.Count; i++)
			{
				Collider a = colliders[i];
				bool aMoves = a.rigidbody != null;
				Vector3 pa = a.transform.position;
				float ra = Radius(a);
				for (int j = i + 1; j < colliders.Count; j++)
				{
					Collider b = colliders[j];
					if (!aMoves && b.rigidbody == null)
					{
						continue;
					}
					float reach = ra + Radius(b);
					Vector3 d = pa - b.transform.position;
					if (d.x * d.x + d.y * d.y + d.z * d.z > reach * reach)
					{
						continue;
					}
					now.Add((a, b));
					string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
					Trigger(a, b, message);
					Trigger(b, a, message);
				}
			}
			touching.Clear();
			touching.UnionWith(now);
		}

		private static float Radius(Collider c)
		{
			Vector3 s = c.transform.lossyScale;
			return c.radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z)));
		}

		private static void Trigger(Collider self, Collider other, string message)
		{
			if (self.IsDestroyed || other.IsDestroyed)
			{
				return;
			}
			foreach (Component c in self.gameObject.components.ToArray())
			{
				if (c is MonoBehaviour mb && mb.started && !mb.IsDestroyed)
				{
					Call(mb, message, other);
				}
			}
		}

		/// <summary>Sends a message such as OnMouseDown, with its argument if any, to every script on the object.</summary>
		public static void SendMessage(GameObject go, string message, object argument = null)
		{
			foreach (Component c in go.components.ToArray())
			{
				if (c is MonoBehaviour mb && !mb.IsDestroyed)
				{
					Call(mb, message, argument);
				}
			}
		}

		/// <summary>The first live object whose name starts with the prefix, or null.</summary>
		public static GameObject FindObject(string prefix)
		{
			return objects.Find(go => !go.IsDestroyed && go.name.StartsWith(prefix, StringComparison.Ordinal));
		}

		public static IReadOnlyList<GameObject> Objects
		{
			get { return objects.FindAll(go => !go.IsDestroyed); }
		}

		/// <summary>Moves the mouse to a screen point (top-left origin).</summary>
		public static void SetMouse(float x, float y)
		{
			mouse = new Vector2(x, y);
		}

		public static void SetAxis(string name, float value)
		{
			axes[name] = value;
		}

		/// <summary>Presses (down) or releases (up) a mouse button at the mouse position in the next frame.</summary>
		public static void SetButton(int button, bool down)
		{
			(down ? mouseDown : mouseUp)[button] = true;
		}

		/// <summary>Presses the left button at a screen point for the next frame, releasing it the frame after.</summary>
		public static void ClickAt(float x, float y)
		{
			Press(x, y, null);
		}

		/// <summary>Clicks the control drawn last frame whose text, texture name or tooltip is the label; false when none is.</summary>
		public static bool Click(string label)
		{
			Control target = null;
			foreach (Control c in drawn)
			{
				if (c.Matches(label) && (target == null || (c.kind == "Button" && target.kind != "Button")))
				{
					target = c;
				}
			}
			if (target == null)
			{
				return false;
			}
			Press(target.x + target.width / 2, target.y + target.height / 2, target.kind == "Button" ? label : null);
			return true;
		}

		private static void Press(float x, float y, string label)
		{
			SetMouse(x, y);
			mouseDown[0] = true;
			releaseNext[0] = true;
			click = new PendingClick { point = new Vector2(x, y), label = label };
		}

		/// <summary>The focused text field (else the first drawn) gets the text in the next frame.</summary>
		public static void Type(string text)
		{
			typed = text;
			typedField = 0;
			int index = 0;
			foreach (Control c in drawn)
			{
				if (c.kind == "TextField")
				{
					if (c.focused)
					{
						typedField = index;
					}
					index++;
				}
			}
		}

		/// <summary>Holds a key (a KeyCode name or a character) for the given number of frames.</summary>
		public static void HoldKey(string key, int frames)
		{
			string name = KeyName(key);
			if (!keysHeld.ContainsKey(name))
			{
				keysDown.Add(name);
			}
			keysHeld[name] = Math.Max(1, frames);
		}

		internal static string KeyName(string key)
		{
			switch (key)
			{
				case "Space": return "space";
				case "Escape": return "escape";
				case "Equals": return "=";
				case "Minus": return "-";
				case "UpArrow": return "up";
				case "DownArrow": return "down";
				case "LeftArrow": return "left";
				case "RightArrow": return "right";
			}
			return key.ToLowerInvariant();
		}

		/// <summary>Forgets every object, timer, input and saved value read so far (for tests).</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects)
			{
				go.destroyed = true;
			}
			objects.Clear();
			destroyQueue.Clear();
			coroutines.Clear();
			invokes.Clear();
			touching.Clear();
			drawn = new List<Control>();
			keysHeld.Clear();
			keysDown.Clear();
			axes.Clear();
			click = null;
			typed = null;
			pendingLevel = null;
			quitRequested = false;
			levelName = "";
			time = 0;
			mouseDown = new bool[3];
			mouseUp = new bool[3];
			releaseNext = new bool[3];
			PlayerPrefs.Forget();
		}

		internal static void Register(GameObject go)
		{
			objects.Add(go);
		}

		internal static void Awake(Component c)
		{
			if (c is MonoBehaviour mb && !mb.awoken)
			{
				mb.awoken = true;
				Call(mb, "Awake");
			}
		}

		internal static void Report(Exception e)
		{
			while (e is TargetInvocationException && e.InnerException != null)
			{
				e = e.InnerException;
			}
			Log.WriteLine("exception: " + e.GetType().Name + ": " + e.Message + " " + FirstFrame(e));
		}

		private static string FirstFrame(Exception e)
		{
			string trace = e.StackTrace ?? "";
			int end = trace.IndexOf('\n');
			return (end < 0 ? trace : trace.Substring(0, end)).Trim();
		}

		private static void MarkDestroyed(GameObject go)
		{
			go.destroyed = true;
			objects.Remove(go);
		}

		private static List<MonoBehaviour> Behaviours()
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.IsDestroyed)
				{
					continue;
				}
				foreach (Component c in go.components)
				{
					if (c is MonoBehaviour mb)
					{
						list.Add(mb);
					}
				}
			}
			return list;
		}

		private static void ForEachStarted(string message)
		{
			foreach (MonoBehaviour mb in Behaviours())
			{
				if (mb.started && mb.enabled && !mb.IsDestroyed)
				{
					Call(mb, message);
				}
			}
		}

		private static MethodInfo Method(Type type, string name)
		{
			if (!methods.TryGetValue((type, name), out MethodInfo method))
			{
				foreach (MethodInfo m in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
				{
					if (m.Name == name && m.GetParameters().Length <= 1 && (method == null || m.DeclaringType.IsSubclassOf(method.DeclaringType)))
					{
						method = m;
					}
				}
				methods[(type, name)] = method;
			}
			return method;
		}

		private static void Call(MonoBehaviour target, string name, object argument = null)
		{
			MethodInfo method = Method(target.GetType(), name);
			if (method == null)
			{
				return;
			}
			try
			{
				object result = method.Invoke(target, method.GetParameters().Length == 0 ? null : new[] { argument });
				if (result is System.Collections.IEnumerator routine)
				{
					target.StartCoroutine(routine);
				}
			}
			catch (Exception e)
			{
				Report(e);
			}
		}
	}
}
