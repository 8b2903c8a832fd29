// What the Unity editor would hold for this game: the four scenes and the prefabs, built in code.
// Art is a blank placeholder named after the field it fills; no game logic lives here.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Made on the first BuildGame and reused by every later one, so prefabs are built once per
	/// process.
	/// </summary>
	private static Prefabs prefabs;

	/// <summary>Registers the scene builders "title", "game", "station" and "grave" with the engine.</summary>
	public static void Register()
	{
		// These are the names Host.LoadScene accepts; Program loads "title" first.
		Host.RegisterScene("title", BuildTitle);
		Host.RegisterScene("game", BuildGame);
		Host.RegisterScene("station", BuildStation);
		Host.RegisterScene("grave", BuildGrave);
	}

	private static void BuildTitle()
	{
		GameObject cam = MakeCamera("Main Camera");
		var title = Add<TITLE_SCREEN>(new GameObject("TITLE_SCREEN"));
		title.maincam = cam.GetComponent<Camera>();
		var music = new GameObject("GLOBAL_MUSIC");
		Add<AudioSource>(music);
		// The songs are built here rather than by Add, since Add leaves AudioClip arrays alone.
		Add<GLOBAL_MUSIC>(music).song = new[] { new AudioClip("song_0", 3), new AudioClip("song_1", 3), new AudioClip("song_2", 3) };
		Add<KONG_API>(new GameObject("KONG_API"));
	}

	private static void BuildGame()
	{
		Prefabs p = prefabs ??= new Prefabs();
		var generator = Add<GENERATOR>(new GameObject("GENERATOR"));
		for (int i = 0; i < 7; i++)
		{
			// Set finds the GENERATOR field by name, such as "GOBJ_asteroid_3", and throws on a
			// name the class lacks. These bounds must match the Prefabs array lengths.
			Set(generator, "GOBJ_asteroid_" + i, p.asteroids[i]);
		}
		for (int i = 0; i < 10; i++)
		{
			Set(generator, "shipOBJ_SHIP_" + i, p.ships[i]);
			Set(generator, "pirate_shipOBJ_SHIP_" + i, p.pirates[i]);
		}
		for (int i = 0; i < 6; i++)
		{
			Set(generator, "npc_shipOBJ_SHIP_" + i, p.npcs[i]);
			Set(generator, "stationOBJ_SHIP_" + i, p.stations[i]);
		}
		for (int i = 0; i < 4; i++)
		{
			Set(generator, "specialOBJ_" + i, p.specials[i]);
		}
		generator.warpgateOBJ_0 = p.warpgate;
		Add<GLOBAL_VARS>(new GameObject("GLOBAL_VARS"));
		Add<GLOBAL_GUI>(new GameObject("GLOBAL_GUI"));
		Add<GLOBAL_PLOT>(new GameObject("GLOBAL_PLOT"));
		GameObject cam = MakeCamera("Main Camera");
		// Only the game scene's camera is tagged MainCamera.
		cam.tag = "MainCamera";
		Add<SCRIPT_camera>(cam).CAM = cam.GetComponent<Camera>();
	}

	private static void BuildStation()
	{
		Add<GLOBAL_GUI>(new GameObject("GLOBAL_GUI"));
		Add<GLOBAL_PLOT>(new GameObject("GLOBAL_PLOT"));
		Add<SCRIPT_station_dock>(new GameObject("STATION_DOCK"));
		// The station camera script sits on the object that holds its Camera.
		Add<SCRIPT_station_cam>(MakeCamera("Station Camera"));
	}

	private static void BuildGrave()
	{
		// The grave scene holds only this object, with no camera.
		Add<GRAVE_SCREEN>(new GameObject("GRAVE_SCREEN"));
	}

	private static GameObject MakeCamera(string name)
	{
		var go = new GameObject(name);
		Add<Camera>(go);
		return go;
	}

	/// <summary>Adds a component and fills its empty art fields with placeholders named after them.</summary>
	internal static T Add<T>(GameObject go) where T : Component
	{
		// Prefabs calls this too, so prefab scripts get the same placeholders.
		var component = (T)go.AddComponent(typeof(T));
		foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			// Fields already non-null after AddComponent are left alone; only public instance
			// fields are visited, so static fields never receive placeholders.
			if (field.GetValue(component) != null)
			{
				continue;
			}
			Type t = field.FieldType;
			if (t == typeof(Texture2D) || t == typeof(Texture))
			{
				field.SetValue(component, new Texture2D(field.Name));
			}
			else if (t == typeof(AudioClip))
			{
				field.SetValue(component, new AudioClip(field.Name, 1));
			}
			else if (t == typeof(GUISkin))
			{
				field.SetValue(component, new GUISkin(field.Name));
			}
			else if (t == typeof(Material))
			{
				field.SetValue(component, new Material(field.Name));
			}
			else if (t == typeof(Texture2D[]))
			{
				// Always 128 textures named after the field: a field x gives x_0 to x_127.
				var sprites = new Texture2D[128];
				for (int i = 0; i < sprites.Length; i++)
				{
					sprites[i] = new Texture2D(field.Name + "_" + i);
				}
				field.SetValue(component, sprites);
			}
		}
		return component;
	}

	private static void Set(object target, string field, object value)
	{
		// Only public fields are found; a value the field's type cannot hold makes SetValue throw.
		target.GetType().GetField(field).SetValue(target, value);
	}
}
