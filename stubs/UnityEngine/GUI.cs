// Stand-in for the Unity engine (UnityEngine): immediate-mode GUI. Every control drawn is recorded
// with its absolute rectangle and text (or texture name or tooltip) for the host to show and click;
// a pending click makes the Button under it return true; typed text goes to one text field; the
// mouse wheel scrolls the scroll view under the mouse.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUI
	{
		public delegate void WindowFunction(int id);

		private static readonly Stack<Vector2> offsets = new Stack<Vector2>();
		private static readonly Stack<Rect> clips = new Stack<Rect>();
		private static string nextControlName;
		private static string focusedControl;
		private static int textFieldIndex;
		private static GUISkin currentSkin;

		public static Color color { get; set; } = Color.white;

		public static GUISkin skin
		{
			get { return currentSkin ?? (currentSkin = new GUISkin("default")); }
			set { currentSkin = value; }
		}

		public static string tooltip { get; private set; } = "";

		internal static void BeginPass()
		{
			offsets.Clear();
			clips.Clear();
			offsets.Push(new Vector2(0, 0));
			clips.Push(new Rect(0, 0, Screen.width, Screen.height));
			textFieldIndex = 0;
			tooltip = "";
		}

		internal static void BeginScript()
		{
			tooltip = "";
		}

		private static Rect Absolute(Rect r)
		{
			Vector2 o = offsets.Peek();
			return new Rect(r.x + o.x, r.y + o.y, r.width, r.height);
		}

		private static bool Visible(Rect abs)
		{
			Rect clip = clips.Peek();
			return abs.x < clip.x + clip.width && abs.x + abs.width > clip.x && abs.y < clip.y + clip.height && abs.y + abs.height > clip.y;
		}

		private static Host.Control Record(string kind, Rect r, string text, string tip)
		{
			Rect abs = Absolute(r);
			var control = new Host.Control { kind = kind, x = abs.x, y = abs.y, width = abs.width, height = abs.height, text = text ?? "", tooltip = tip ?? "" };
			control.visible = Visible(abs);
			if (control.visible)
			{
				Host.drawing.Add(control);
				if (!string.IsNullOrEmpty(tip) && abs.Contains(Host.mouse))
				{
					tooltip = tip;
				}
			}
			return control;
		}

		private static bool Clicked(Host.Control control)
		{
			Host.PendingClick click = Host.click;
			if (click == null || click.used || !control.visible || !clips.Peek().Contains(click.point))
			{
				return false;
			}
			var abs = new Rect(control.x, control.y, control.width, control.height);
			if (!abs.Contains(click.point) || (click.label != null && !control.Matches(click.label)))
			{
				return false;
			}
			click.used = true;
			return true;
		}

		public static void Label(Rect position, string text)
		{
			Record("Label", position, text, null);
		}

		public static void Label(Rect position, string text, GUIStyle style)
		{
			// The style is ignored in this stub; Unity draws the label with it.
			Record("Label", position, text, null);
		}

		public static void Box(Rect position, string text)
		{
			Record("Box", position, text, null);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Record("Texture", position, image == null ? "" : image.name, null);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend)
		{
			// Scale mode and alpha blending are ignored here.
			DrawTexture(position, image);
		}

		public static bool Button(Rect position, string text)
		{
			return Clicked(Record("Button", position, text, null));
		}

		public static bool Button(Rect position, Texture image)
		{
			return Clicked(Record("Button", position, image == null ? "" : image.name, null));
		}

		public static bool Button(Rect position, GUIContent content)
		{
			string text = content.image != null ? content.image.name : content.text;
			return Clicked(Record("Button", position, text, content.tooltip));
		}

		public static string TextField(Rect position, string text, int maxLength)
		{
			string name = nextControlName;
			nextControlName = null;
			Host.Control control = Record("TextField", position, text, null);
			control.focused = name != null && name == focusedControl;
			if (Host.typed != null && Host.typedField == textFieldIndex++)
			{
				text = Host.typed.Length > maxLength ? Host.typed.Substring(0, maxLength) : Host.typed;
				Host.typed = null;
				control.text = text;
			}
			return text;
		}

		public static void SetNextControlName(string name)
		{
			nextControlName = name;
		}

		public static void FocusControl(string name)
		{
			focusedControl = name;
		}

		public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
		{
			Record("Window", clientRect, text, null);
			Rect abs = Absolute(clientRect);
			offsets.Push(new Vector2(abs.x, abs.y));
			clips.Push(abs);
			try
			{
				func(id);
			}
			finally
			{
				offsets.Pop();
				clips.Pop();
			}
			// This is always returned unchanged, so a window never moves in this stub, unlike a
			// dragged Unity window.
			return clientRect;
		}

		public static Vector2 BeginScrollView(Rect position, Vector2 scrollPosition, Rect viewRect)
		{
			Rect abs = Absolute(position);
			float wheel = Input.GetAxis("Mouse ScrollWheel");
			if (wheel != 0 && abs.Contains(Host.mouse) && clips.Peek().Contains(Host.mouse))
			{
				// The wheel over the view scrolls it, 60 px a notch (0.1 of the axis).
				scrollPosition.y -= wheel * 600;
			}
			// As in Unity, the position never passes the content.
			scrollPosition.y = Math.Max(0, Math.Min(scrollPosition.y, viewRect.height - position.height));
			offsets.Push(new Vector2(abs.x - scrollPosition.x, abs.y - scrollPosition.y));
			clips.Push(abs);
			return scrollPosition;
		}

		public static void EndScrollView()
		{
			offsets.Pop();
			clips.Pop();
		}
	}

	public class GUIContent
	{
		internal readonly string text;
		internal readonly Texture image;
		internal readonly string tooltip;

		public GUIContent(string text, string tooltip)
		{
			this.text = text;
			this.tooltip = tooltip;
		}

		public GUIContent(Texture image, string tooltip)
		{
			this.image = image;
			this.tooltip = tooltip;
		}
	}

	public class GUIStyle
	{
		internal GUIStyle()
		{
		}

		public GUIStyle(GUIStyle other)
		{
			alignment = other.alignment;
			fontSize = other.fontSize;
		}

		public TextAnchor alignment { get; set; }

		public int fontSize { get; set; }
	}

	public sealed class GUISkin : Object
	{
		private readonly GUIStyle labelStyle = new GUIStyle();

		/// <summary>Host call: a placeholder skin.</summary>
		public GUISkin(string name)
		{
			this.name = name;
		}

		public GUIStyle label
		{
			get { return labelStyle; }
		}
	}

	public enum TextAnchor
	{
		UpperLeft,
		UpperCenter,
		UpperRight,
		MiddleLeft,
		MiddleCenter,
		MiddleRight
	}

	public enum ScaleMode
	{
		ScaleAndCrop
	}

	public enum KeyCode
	{
		Space,
		Escape,
		Equals,
		Minus,
		UpArrow,
		DownArrow,
		LeftArrow,
		RightArrow
	}

	public sealed class Input
	{
		public static Vector3 mousePosition
		{
			get { return new Vector3(Host.mouse.x, Screen.height - Host.mouse.y, 0); }
		}

		public static float GetAxis(string axisName)
		{
			return Host.axes.TryGetValue(axisName, out float value) ? value : 0;
		}

		public static bool GetKey(KeyCode key)
		{
			return GetKey(Host.KeyName(key.ToString()));
		}

		public static bool GetKey(string name)
		{
			return Host.keysHeld.ContainsKey(name);
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(Host.KeyName(key.ToString()));
		}

		public static bool GetKeyDown(string name)
		{
			return Host.keysDown.Contains(name);
		}

		public static bool GetMouseButtonDown(int button)
		{
			return Host.mouseDown[button];
		}

		public static bool GetMouseButtonUp(int button)
		{
			return Host.mouseUp[button];
		}
	}

	public sealed class Screen
	{
		/// <summary>Host settings: the screen size in pixels.</summary>
		public static int width = 1280, height = 720;

		public static bool fullScreen { get; set; }
	}

	public sealed class Time
	{
		public static float deltaTime
		{
			// Every frame takes a fixed 0.02 s in this stub; Unity gives the measured time of the
			// last frame.
			get { return Host.DeltaTime; }
		}

		public static float time
		{
			get { return Host.time; }
		}
	}

	public sealed class Application
	{
		public static string loadedLevelName
		{
			get { return Host.levelName; }
		}

		public static void LoadLevel(string name)
		{
			Host.pendingLevel = name;
		}

		public static void Quit()
		{
			Host.quitRequested = true;
		}

		public static void ExternalEval(string script)
		{
			// This is only logged in this stub; no page script runs.
			Host.Log.WriteLine("external: " + script);
		}

		public static void ExternalCall(string functionName, params object[] args)
		{
			Host.Log.WriteLine("external: " + functionName + "(" + string.Join(", ", Array.ConvertAll(args, a => Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture))) + ")");
		}
	}

	/// <summary>Saved values, kept in a text file (one "key=value" a line, escaped) so they outlive the program.</summary>
	public sealed class PlayerPrefs
	{
		private static Dictionary<string, string> values;

		public static string GetString(string key)
		{
			Load();
			return values.TryGetValue(key, out string value) ? value : "";
		}

		public static void SetString(string key, string value)
		{
			Load();
			if (value == null)
			{
				values.Remove(key);
			}
			else
			{
				values[key] = value;
			}
			var lines = new List<string>();
			foreach (KeyValuePair<string, string> pair in values)
			{
				lines.Add(Escape(pair.Key) + "=" + Escape(pair.Value));
			}
			System.IO.File.WriteAllLines(Host.PrefsPath, lines);
		}

		internal static void Forget()
		{
			values = null;
		}

		private static void Load()
		{
			if (values != null)
			{
				return;
			}
			values = new Dictionary<string, string>();
			if (!System.IO.File.Exists(Host.PrefsPath))
			{
				return;
			}
			foreach (string line in System.IO.File.ReadAllLines(Host.PrefsPath))
			{
				int eq = line.IndexOf('=');
				if (eq > 0)
				{
					values[Unescape(line.Substring(0, eq))] = Unescape(line.Substring(eq + 1));
				}
			}
		}

		private static string Escape(string s)
		{
			return s.Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "\\r").Replace("=", "\\e");
		}

		private static string Unescape(string s)
		{
			var sb = new System.Text.StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] == '\\' && i + 1 < s.Length)
				{
					char c = s[++i];
					sb.Append(c == 'n' ? '\n' : c == 'r' ? '\r' : c == 'e' ? '=' : c);
				}
				else
				{
					sb.Append(s[i]);
				}
			}
			return sb.ToString();
		}
	}
}
