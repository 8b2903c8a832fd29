// The game's prefabs, as the Unity editor would hold them: each with the script, tag, collider,
// rigidbody, named children and effect prefabs that shared code expects. Assets: built once, kept
// across scene loads, never updated themselves.
using UnityEngine;

/// <summary>
/// Scenes.BuildGame builds this once and caches it, so every later game scene shares these template
/// objects. Effects and weapons are made first because the ship and raider lambdas capture those
/// locals, and C# rejects capturing a local before it is assigned.
/// </summary>
public class Prefabs
{
	/// <summary>
	/// Lengths must match the literal loop bounds in Scenes.BuildGame (7, 10, 10, 6, 6, 4): a
	/// shorter array makes that code index past the end, and a longer one leaves its extra prefabs
	/// unassigned.
	/// </summary>
	public readonly GameObject[] asteroids = new GameObject[7];
	public readonly GameObject[] ships = new GameObject[10];
	public readonly GameObject[] pirates = new GameObject[10];
	public readonly GameObject[] npcs = new GameObject[6];
	public readonly GameObject[] stations = new GameObject[6];
	public readonly GameObject[] specials = new GameObject[4];
	public readonly GameObject warpgate;

	public Prefabs()
	{
		// Each effect gets a TimedObjectDestructor whose timeOut is the number passed: 1 for these
		// explosions, 0.1 for burning_ship and 0.5 for sparks.
		GameObject smallExplosion0 = Effect("small_explosion_0", 1);
		GameObject smallExplosion1 = Effect("small_explosion_1", 1);
		GameObject smallExplosion2 = Effect("small_explosion_2", 1);
		GameObject burningShip = Effect("burning_ship", 0.1f);
		GameObject sparks = Effect("sparks", 0.5f);
		// This one bullet object is shared by the projectile gun and by every pirate and NPC
		// raider.
		GameObject bullet = Host.Prefab("bullet_0", go =>
		{
			Scenes.Add<AudioSource>(go);
			Scenes.Add<Rigidbody>(go);
			Scenes.Add<Collider>(go).radius = 0.2f;
			// bullet_sparks is its own effect prefab, separate from the sparks prefab that the
			// lasers and gun hold.
			Scenes.Add<SCRIPT_bullet_0>(go).bullet_sparks = Effect("bullet_sparks", 0.5f);
		});
		GameObject missile = Host.Prefab("missile_0", go =>
		{
			Scenes.Add<AudioSource>(go);
			Scenes.Add<Rigidbody>(go);
			// Only the missile holds small_explosion_1; ships hold explosions 0 and 2, and raiders
			// hold 0.
			Scenes.Add<SCRIPT_missile_0>(go).small_explosion_1 = smallExplosion1;
		});
		GameObject emp = Host.Prefab("emp_bomb", go =>
		{
			go.tag = "EMP";
			go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			Scenes.Add<Collider>(go);
			Scenes.Add<SCRIPT_emp_bomb>(go);
		});
		GameObject magweb = Host.Prefab("magweb_bomb", go =>
		{
			go.tag = "MAGWEB";
			go.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			Scenes.Add<Collider>(go);
			Scenes.Add<SCRIPT_magweb>(go);
		});
		GameObject crate = Host.Prefab("crate_0", go =>
		{
			go.tag = "CRATE";
			Scenes.Add<Renderer>(go);
			Scenes.Add<SCRIPT_crate>(go);
		});
		GameObject miningLaser = Host.Prefab("mining_laser_0", go =>
		{
			// Four origin points; the mining laser and the combat laser share the single sparks
			// prefab.
			var line = Line(go, 4);
			var laser = Scenes.Add<SCRIPT_player_mining_laser_0>(go);
			laser.laser_line = line;
			laser.sparks = sparks;
		});
		GameObject laserBeam = Host.Prefab("laser_0", go =>
		{
			var line = Line(go, 4);
			var laser = Scenes.Add<SCRIPT_player_laser_0>(go);
			laser.laser_line = line;
			laser.sparks = sparks;
		});
		GameObject projectile = Host.Prefab("projectile_0", go =>
		{
			var gun = Scenes.Add<SCRIPT_projectile_0>(go);
			gun.gun_energy_balls = Scenes.Add<ParticleSystem>(go);
			gun.bullet_0 = bullet;
			gun.sparks = sparks;
		});
		GameObject launcher = Host.Prefab("launcher_0", go => Scenes.Add<SCRIPT_launcher_0>(go).missile_0 = missile);

		for (int i = 0; i < asteroids.Length; i++)
		{
			asteroids[i] = Host.Prefab("asteroid_" + i, go =>
			{
				go.tag = "ASTEROID";
				go.transform.localScale = new Vector3(10, 10, 10);
				Scenes.Add<Renderer>(go);
				Scenes.Add<Collider>(go).radius = 0.02f;
				Scenes.Add<Rigidbody>(go);
				Scenes.Add<SCRIPT_asteroid>(go);
			});
		}
		for (int i = 0; i < ships.Length; i++)
		{
			ships[i] = Host.Prefab("ship_" + i, go =>
			{
				go.tag = "SHIP";
				Scenes.Add<Rigidbody>(go);
				Scenes.Add<Collider>(go).radius = 0.5f;
				var ship = Scenes.Add<SCRIPT_ship>(go);
				// Each ship owns child objects named after the SCRIPT_ship fields they fill, while
				// the weapon and explosion prefabs below are the same objects for all ten ships.
				ship.engine_trail_1 = Scenes.Add<TrailRenderer>(Child(go, "engine_trail_1"));
				ship.engine_thrust_1 = Scenes.Add<ParticleSystem>(Child(go, "engine_thrust_1"));
				ship.engine_thrust_2 = Scenes.Add<ParticleSystem>(Child(go, "engine_thrust_2"));
				ship.shield_effect = Scenes.Add<ParticleSystem>(Child(go, "shield_effect"));
				ship.engine_flare_1 = Scenes.Add<LensFlare>(Child(go, "engine_flare_1"));
				ship.target_line = Line(Child(go, "target_line"), 2);
				ship.mining_laser_0 = miningLaser;
				ship.laser_0 = laserBeam;
				ship.projectile_0 = projectile;
				ship.launcher_0 = launcher;
				ship.small_explosion_0 = smallExplosion0;
				ship.small_explosion_2 = smallExplosion2;
				ship.burning_ship = burningShip;
			});
		}
		for (int i = 0; i < pirates.Length; i++)
		{
			// Pirates and NPCs share the Raider builder and its prefabs; only the script type, the
			// tag and the pirate-only laser child differ.
			pirates[i] = Host.Prefab("pirate_ship_" + i, go => Raider<SCRIPT_pirate_ship>(go, "PIRATE", bullet, missile, emp, magweb, smallExplosion0, crate, sparks));
		}
		for (int i = 0; i < npcs.Length; i++)
		{
			npcs[i] = Host.Prefab("npc_ship_" + i, go => Raider<SCRIPT_npc_ship>(go, "NPC", bullet, missile, emp, magweb, smallExplosion0, crate, sparks));
		}
		for (int i = 0; i < stations.Length; i++)
		{
			stations[i] = Host.Prefab("station_" + i, go =>
			{
				go.tag = "STATION";
				Scenes.Add<Renderer>(go);
				Scenes.Add<Collider>(go);
				Scenes.Add<SCRIPT_station>(go);
			});
		}
		// Built before specials[1] because that lambda captures it; no array holds it, so only the
		// galaxy map script's map_line field reaches it.
		GameObject mapLine = Host.Prefab("map_line", go =>
		{
			go.tag = "MAP";
			Line(go, 2);
			Scenes.Add<SCRIPT_galaxy_lines>(go);
		});
		// Specials 0 and 3 both take Special's SPECIAL tag and SCRIPT_star, with 3 adding a Light;
		// special 1 is tagged MAP instead.
		specials[0] = Host.Prefab("special_0", go => Special(go));
		specials[1] = Host.Prefab("special_1", go =>
		{
			go.tag = "MAP";
			Scenes.Add<Renderer>(go);
			Scenes.Add<SCRIPT_galaxy_map>(go).map_line = mapLine;
		});
		specials[2] = Host.Prefab("special_2", go =>
		{
			go.tag = "SPECIAL";
			Scenes.Add<SCRIPT_dust_cloud>(go);
		});
		specials[3] = Host.Prefab("special_3", go =>
		{
			Special(go);
			Scenes.Add<Light>(go);
		});
		warpgate = Host.Prefab("warpgate_0", go =>
		{
			go.tag = "WARPGATE";
			Scenes.Add<Renderer>(go);
			Scenes.Add<Collider>(go).radius = 2;
			Scenes.Add<SCRIPT_warpgate>(go);
		});
	}

	// A pirate or NPC ship: the same parts, with SCRIPT_pirate_ship or SCRIPT_npc_ship. NPCs are
	// tagged NPC, not PIRATE: the pirate lists expect SCRIPT_pirate_ship on every PIRATE.
	private static void Raider<T>(GameObject go, string tag, GameObject bullet, GameObject missile, GameObject emp, GameObject magweb, GameObject explosion, GameObject crate, GameObject sparks) where T : MonoBehaviour
	{
		go.tag = tag;
		Scenes.Add<Renderer>(go);
		Scenes.Add<Rigidbody>(go);
		Scenes.Add<Collider>(go);
		T raider = Scenes.Add<T>(go);
		GameObject shield = Child(go, "shield_sphere");
		Scenes.Add<Renderer>(shield);
		// Flat name/value pairs, eleven in all: each even slot holds a public field name of T and
		// the next slot holds its value, so parts[10] is "bullet_1" and parts[11] is the shared
		// bullet.
		object[] parts =
		{
			"engine_trail_1", Scenes.Add<TrailRenderer>(Child(go, "engine_trail_1")),
			"engine_thrust_1", Scenes.Add<ParticleSystem>(Child(go, "engine_thrust_1")),
			"engine_thrust_2", Scenes.Add<ParticleSystem>(Child(go, "engine_thrust_2")),
			"engine_flare_1", Scenes.Add<LensFlare>(Child(go, "engine_flare_1")),
			"shield_sphere", shield, "bullet_1", bullet, "missile_1", missile, "emp_bomb", emp,
			"magweb_bomb", magweb, "small_explosion_0", explosion, "crate_0", crate,
		};
		for (int i = 0; i < parts.Length; i += 2)
		{
			// A name that T lacks makes GetField return null and this line throw; a value of the
			// wrong type makes SetValue throw ArgumentException.
			typeof(T).GetField((string)parts[i]).SetValue(raider, parts[i + 1]);
		}
		// The pirate laser reads its SCRIPT_pirate_ship parent, so only pirates carry it.
		if (typeof(T) == typeof(SCRIPT_pirate_ship))
		{
			GameObject laserChild = Child(go, "laser");
			var laser = Scenes.Add<SCRIPT_pirate_laser_0>(laserChild);
			laser.laser_line = Line(laserChild, 2);
			laser.sparks = sparks;
		}
	}

	private static void Special(GameObject go)
	{
		go.tag = "SPECIAL";
		Scenes.Add<SCRIPT_star>(go);
	}

	private static GameObject Effect(string name, float seconds)
	{
		return Host.Prefab(name, go => Scenes.Add<TimedObjectDestructor>(go).timeOut = seconds);
	}

	private static GameObject Child(GameObject parent, string name)
	{
		// Child names repeat across prefabs, so a name is unique only under one parent.
		var child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	private static LineRenderer Line(GameObject go, int positions)
	{
		var line = Scenes.Add<LineRenderer>(go);
		// Sets the first positions points to the origin so a new line starts collapsed: 4 for
		// player beams, and 2 for the target, map and pirate laser lines.
		for (int i = 0; i < positions; i++)
		{
			line.SetPosition(i, Vector3.zero);
		}
		return line;
	}
}
