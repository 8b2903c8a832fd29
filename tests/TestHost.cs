using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the game as the player program does: its scenes, frames, clicks and typed text.</summary>
public static class Play
{
	public static StringWriter Log;

	/// <summary>A fresh engine with empty saves, in the title scene.</summary>
	public static void Title(bool keepSaves = false)
	{
		Host.Reset();
		Host.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId + ".txt");
		if (!keepSaves)
		{
			File.Delete(Host.PrefsPath);
		}
		Log = new StringWriter();
		Host.Log = Log;
		UnityEngine.Random.InitState(7);
		GENERATOR.number_of_systems = 10;
		GENERATOR.genopt_game_win = "Destroy";
		GENERATOR.genopt_game_win_a = 100;
		GENERATOR.genopt_game_win_b = "Credits";
		GENERATOR.genopt_map_gates = "Linear";
		GLOBAL_MUSIC.music_state = GLOBAL_MUSIC.sound_fx_state = true;
		TITLE_SCREEN.player_name = "enter name";
		GLOBAL_MUSIC.music_obj = false;
		SCRIPT_camera.distance = 2.5f;
		SCRIPT_camera.distance_set = 10f;
		KONG_API.isKongregate = false;
		GLOBAL_GUI.closeAllWindows();
		GLOBAL_GUI.fader = GLOBAL_GUI.faderin = false;
		GLOBAL_GUI.alphaFadeValue = 0;
		GLOBAL_GUI.gomode = string.Empty;
		Scenes.Register();
		Host.LoadScene("title");
		Host.RunFrame();
	}

	/// <summary>A fresh title screen, then a new game started as in Launch.</summary>
	public static void NewGame(string name = "Ann")
	{
		Title();
		Launch(name);
	}

	/// <summary>New Game, the name (none keeps the one shown), Create, Launch, then frames until the game scene has started.</summary>
	public static void Launch(string name)
	{
		Click("New Game");
		if (name != null)
		{
			Type(name);
		}
		Click("Create");
		Click("Launch");
		Until(() => Host.LevelName == "game", 400);
		Frames(2);
	}

	/// <summary>Runs frames until the condition holds; fails after the limit.</summary>
	public static void Until(Func<bool> condition, int limit)
	{
		for (int i = 0; !condition(); i++)
		{
			Assert.True(i < limit, "condition not reached in " + limit + " frames\n" + Screen() + "\n" + Log);
			Host.RunFrame();
		}
	}

	public static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			Host.RunFrame();
		}
	}

	/// <summary>Clicks, then runs one more frame so that the screen shows what the click changed.</summary>
	public static void Click(string label)
	{
		Assert.True(Host.Click(label), "no control: " + label + "\n" + Screen());
		Host.RunFrame();
		Host.RunFrame();
	}

	public static void Type(string text)
	{
		Host.Type(text);
		Host.RunFrame();
	}

	public static void Key(string key, int frames = 1)
	{
		Host.HoldKey(key, frames);
		Frames(frames);
	}

	public static void Pick(string name)
	{
		GameObject go = Host.FindObject(name);
		Assert.NotNull(go);
		Host.SendMessage(go, "OnMouseDown");
		Host.RunFrame();
	}

	/// <summary>Flies to station 0, docks and waits for the station menu.</summary>
	public static void Dock()
	{
		FlyTo(Host.FindObject("Station - 0"));
		Click("dock_btn");
		Until(() => Host.LevelName == "station", 300);
		Until(() => !GLOBAL_GUI.faderin, 300);
	}

	/// <summary>Opens a window by its button and waits for it to slide in.</summary>
	public static void Open(string button)
	{
		Click(button);
		Frames(20);
	}

	/// <summary>Clicks the button labelled label on the row that shows rowText.</summary>
	public static void ClickRow(string rowText, string label)
	{
		Host.Control row = Host.Controls.First(c => c.PlainText.Contains(rowText));
		Host.Control button = Host.Controls.First(c => c.kind == "Button" && c.Matches(label) && c.y > row.y - 30 && c.y < row.y + 60);
		Host.ClickAt(button.x + button.width / 2, button.y + button.height / 2);
		Host.RunFrame();
		Host.RunFrame();
	}

	public static string Screen()
	{
		return string.Join("\n", Host.Controls.Select(c => c.ToString()));
	}

	public static bool Shows(string text)
	{
		return Host.Controls.Any(c => c.PlainText.Contains(text) || c.tooltip == text);
	}

	/// <summary>Puts the ship next to the object and targets it, as flying there with the autopilot does.</summary>
	public static void FlyTo(GameObject target, float distance = 1.5f)
	{
		GLOBAL_VARS.PLAYER_ship.transform.position = target.transform.position + new Vector3(0, 0, -distance);
		Host.SendMessage(target, "OnMouseDown");
		Frames(2);
	}
}

/// <summary>Preconditions the way the market leaves them.</summary>
public static class Give
{
	/// <summary>A catalogue module in the fourteen MODULE lists, as the market's BUY pushes it.</summary>
	public static void Module(int id, bool installed)
	{
		GLOBAL_VARS.MODULE_id.Push(id);
		GLOBAL_VARS.MODULE_type.Push(GLOBAL_VARS.DB_MODULE_type[id]);
		GLOBAL_VARS.MODULE_class.Push(GLOBAL_VARS.DB_MODULE_class[id]);
		GLOBAL_VARS.MODULE_name.Push(GLOBAL_VARS.DB_MODULE_name[id]);
		GLOBAL_VARS.MODULE_sprite.Push(GLOBAL_VARS.DB_MODULE_sprite[id]);
		GLOBAL_VARS.MODULE_installed.Push(installed);
		GLOBAL_VARS.MODULE_state.Push(false);
		GLOBAL_VARS.MODULE_prefab_is_live.Push(false);
		GLOBAL_VARS.MODULE_energy_use.Push(GLOBAL_VARS.DB_MODULE_energy_use[id]);
		GLOBAL_VARS.MODULE_strength.Push(GLOBAL_VARS.DB_MODULE_strength[id]);
		GLOBAL_VARS.MODULE_special.Push(GLOBAL_VARS.DB_MODULE_special[id]);
		GLOBAL_VARS.MODULE_price.Push(GLOBAL_VARS.DB_MODULE_price[id]);
		GLOBAL_VARS.MODULE_desc.Push(GLOBAL_VARS.DB_MODULE_desc[id]);
		GLOBAL_VARS.MODULE_charge.Push(0f);
	}

	/// <summary>Units of a catalogue item in the hold, as the market sells them.</summary>
	public static void Cargo(int id, float qty)
	{
		bool good = Equals(GLOBAL_VARS.DB_MODULE_type[id], "Trade Good");
		GLOBAL_VARS.getCargoItem(good ? "Cargo" : (string)GLOBAL_VARS.DB_MODULE_type[id], good ? "Trade Good" : "Utility", (string)GLOBAL_VARS.DB_MODULE_name[id],
			System.Convert.ToSingle(GLOBAL_VARS.DB_MODULE_price[id]), qty, (string)GLOBAL_VARS.DB_MODULE_desc[id], System.Convert.ToInt32(GLOBAL_VARS.DB_MODULE_sprite[id]));
	}
}
