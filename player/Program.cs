// The start: does the Unity player's part. Registers the scenes, loads "title", then reads one
// command a line from standard input (see README) until "quit" or Application.Quit.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static int Main(string[] args)
	{
		// Invariant culture makes float.Parse read "0.5" the same way on every machine, whatever
		// the system locale.
		CultureInfo.DefaultThreadCurrentCulture = CultureInfo.InvariantCulture;
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		// Stopping one short of the end keeps args[i + 1] in range; if --prefs appears twice, the
		// later path wins.
		for (int i = 0; i + 1 < args.Length; i++)
		{
			if (args[i] == "--prefs")
			{
				Host.PrefsPath = args[i + 1];
			}
		}
		Scenes.Register();
		Host.LoadScene("title");
		Host.RunFrame();
		string line;
		// Ends at end of input or once quitRequested is set.
		while (!Host.quitRequested && (line = Console.ReadLine()) != null)
		{
			if (!Run(line.Trim()))
			{
				break;
			}
		}
		return 0;
	}

	/// <summary>Carries out one command; false on "quit".</summary>
	public static bool Run(string line)
	{
		// Only the first space splits: "click New Game" gives command "click" and rest "New Game",
		// so name-taking commands accept spaces while numeric ones read words; a missing or
		// unparsable number throws.
		int space = line.IndexOf(' ');
		string command = space < 0 ? line : line.Substring(0, space);
		string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
		string[] words = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (command)
		{
			case "":
				break;
			case "quit":
				return false;
			case "frames":
				Frames(words.Length > 0 ? int.Parse(words[0]) : 1);
				break;
			case "click":
				if (Host.Click(rest))
				{
					Host.RunFrame();
				}
				else
				{
					Console.WriteLine("no control: " + rest);
				}
				break;
			case "clickat":
				Host.ClickAt(float.Parse(words[0]), float.Parse(words[1]));
				Host.RunFrame();
				break;
			case "type":
				Host.Type(rest);
				Host.RunFrame();
				break;
			case "key":
				// Holds the key for the given count of frames, default 1, and runs exactly that
				// many.
				int frames = words.Length > 1 ? int.Parse(words[1]) : 1;
				Host.HoldKey(words[0], frames);
				Frames(frames);
				break;
			case "drag":
				Drag(int.Parse(words[0]), float.Parse(words[1]), float.Parse(words[2]), float.Parse(words[3]), float.Parse(words[4]));
				break;
			case "wheel":
				Host.SetAxis("Mouse ScrollWheel", float.Parse(words[0]));
				Frames(1);
				break;
			case "mouse":
				Host.SetMouse(float.Parse(words[0]), float.Parse(words[1]));
				// Moves the pointer without running a frame.
				break;
			case "pick":
				GameObject picked = Host.FindObject(rest);
				if (picked == null)
				{
					Console.WriteLine("no object: " + rest);
					break;
				}
				Host.SendMessage(picked, "OnMouseDown");
				Host.RunFrame();
				break;
			case "hover":
				Hover(rest);
				break;
			case "portal":
				GameObject kong = Host.FindObject("KONG_API");
				if (kong != null)
				{
					Host.SendMessage(kong, "OnKongregateAPILoaded", rest);
				}
				break;
			case "screen":
				foreach (Host.Control c in Host.Controls)
				{
					Console.WriteLine(c);
				}
				break;
			default:
				Console.WriteLine("unknown command: " + command);
				break;
		}
		return !Host.quitRequested;
	}

	/// <summary>
	/// Frames sends this object OnMouseOver every frame; Hover sends it OnMouseExit before
	/// replacing it.
	/// </summary>
	private static GameObject hovered;

	private static void Hover(string name)
	{
		if (hovered)
		{
			Host.SendMessage(hovered, "OnMouseExit");
		}
		// An empty name just clears the hover; an unmatched name clears it too and is reported.
		hovered = name == "" ? null : Host.FindObject(name);
		if (name != "" && hovered == null)
		{
			Console.WriteLine("no object: " + name);
		}
	}

	private const int DragSteps = 10;

	// The button goes down at the start, the mouse moves to the end in even steps, each frame's
	// movement on Unity's mouse axes (0.1 a pixel, y up), then the button comes up at the end.
	private static void Drag(int button, float x1, float y1, float x2, float y2)
	{
		Host.SetMouse(x1, y1);
		Host.SetButton(button, true);
		// One frame with the button down and no motion comes first, so scripts see the press
		// before any movement.
		Frames(1);
		for (int i = 1; i <= DragSteps; i++)
		{
			Host.SetMouse(x1 + (x2 - x1) * i / DragSteps, y1 + (y2 - y1) * i / DragSteps);
			// Dragging from (0, 0) to (100, 50) moves 10 and 5 pixels a step, with Mouse X at 1
			// and Mouse Y at -0.5 on each of the ten frames.
			Host.SetAxis("Mouse X", (x2 - x1) / DragSteps * 0.1f);
			Host.SetAxis("Mouse Y", (y1 - y2) / DragSteps * 0.1f);
			Frames(1);
		}
		Host.SetButton(button, false);
		Frames(1);
	}

	private static void Frames(int n)
	{
		// Stops early once quit is requested.
		for (int i = 0; i < n && !Host.quitRequested; i++)
		{
			if (hovered)
			{
				Host.SendMessage(hovered, "OnMouseOver");
			}
			Host.RunFrame();
		}
	}
}
