/*
 * End-to-end tests of combat, mining, cargo pickup and death. Each test starts with Play.NewGame,
 * acts through keys, clicks or direct calls on game scripts, advances frames, and then checks the
 * shared GLOBAL_VARS statics and the PIRATE and CRATE tagged objects in the scene. NearestPirate
 * chooses the pirate closest to the player ship, which serves as a target or as the source of the
 * crate prefab.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests
{
	private static SCRIPT_pirate_ship NearestPirate()
	{
		// Assumes every PIRATE object carries SCRIPT_pirate_ship. First throws when there are no
		// pirates.
		return GameObject.FindGameObjectsWithTag("PIRATE").Select(p => p.GetComponent<SCRIPT_pirate_ship>())
			.OrderBy(p => Vector3.Distance(p.transform.position, GLOBAL_VARS.PLAYER_ship.transform.position)).First();
	}

	// J16
	[Fact]
	public void NumberKeySwitchesTheFirstActiveModule()
	{
		Play.NewGame();
		Play.Key("1");
		Play.Frames(1);
		// MODULE_state holds boxed values, so slot 0 is cast to bool before it is asserted.
		Assert.True((bool)GLOBAL_VARS.MODULE_state[0]);
		Assert.True(Play.Shows("module_ON"));
		Play.Key("1");
		Assert.False((bool)GLOBAL_VARS.MODULE_state[0]);
	}

	// J17
	[Fact]
	public void MiningAnAsteroidFillsTheCargoHold()
	{
		Play.NewGame();
		GameObject rock = Host.FindObject("Asteroid");
		Play.FlyTo(rock);
		Play.Key("1");
		// The wait stops at the first cargo entry, so the mining-shot count below must be exactly
		// 1.
		Play.Until(() => GLOBAL_VARS.CARGO_name.length > 0, 300);
		// The cargo entry is named after the asteroid it came from, and its class is "Asteroid".
		Assert.Equal(rock.GetComponent<SCRIPT_asteroid>().ASTEROID_name, GLOBAL_VARS.CARGO_name[0]);
		Assert.Equal("Asteroid", GLOBAL_VARS.CARGO_class[0]);
		Assert.True(GLOBAL_VARS.SHIP_cargo_space_used > 0);
		Assert.StartsWith("The Basic Miner B12 harvests", GLOBAL_VARS.SHIP_status);
		Assert.Equal(1, GLOBAL_VARS.STATS_Total_mining_shots);
	}

	// J18
	[Fact]
	public void LaserKillsAPirateForABounty()
	{
		Play.NewGame();
		Give.Module(24, true);
		GLOBAL_VARS.PLAYER_peace = true;
		SCRIPT_pirate_ship pirate = NearestPirate();
		Play.FlyTo(pirate.gameObject);
		// Credits are read just before firing, so the bounty shows up as a rise.
		float credits = GLOBAL_VARS.PLAYER_credits;
		Play.Key("2");
		// A destroyed Unity object tests as false, so the wait ends once the pirate is gone.
		Play.Until(() => !pirate, 3000);
		Assert.True(GLOBAL_VARS.PLAYER_credits > credits);
		Assert.Equal(1, GLOBAL_VARS.STATS_Total_pirates_killed);
		Assert.True(GLOBAL_VARS.STATS_Total_laser_shots > 0);
		// A kill must leave at least one crate in the scene.
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("CRATE"));
	}

	// J19
	[Fact]
	public void KillingAnOfficerPaysAndRaisesTheOfficerLevel()
	{
		Play.NewGame();
		foreach (GameObject p in GameObject.FindGameObjectsWithTag("PIRATE"))
		{
			Object.Destroy(p);
		}
		// Unity destroys objects at the end of the frame, so the test waits until only the officer
		// remains instead of checking at once.
		Play.Until(() => GameObject.FindGameObjectsWithTag("PIRATE").Length == 1, 10);
		SCRIPT_pirate_ship boss = GameObject.FindGameObjectsWithTag("PIRATE")[0].GetComponent<SCRIPT_pirate_ship>();
		Play.Frames(2);
		float credits = GLOBAL_VARS.PLAYER_credits;
		boss.takeDamage(10000);
		Play.Frames(1);
		// Killing the level-1 officer pays exactly 2500 and records officer level 1.
		Assert.Equal(credits + 2500, GLOBAL_VARS.PLAYER_credits);
		Assert.Equal(1, GLOBAL_VARS.STATS_Highest_boss_commander_destroyed);
		Assert.Contains("Level 1 Officer has been defeated!", GLOBAL_VARS.PU_pop_up_box_title.Cast<object>());
	}

	// J20
	[Fact]
	public void OfficerWarpsInWhenTheSquadIsWipedOut()
	{
		Play.NewGame();
		// No officer is on the map at the start of a new game.
		Assert.False(GLOBAL_VARS.GAME_boss_on_map);
		foreach (GameObject p in GameObject.FindGameObjectsWithTag("PIRATE"))
		{
			Object.Destroy(p);
		}
		Play.Frames(2);
		GameObject[] pirates = GameObject.FindGameObjectsWithTag("PIRATE");
		Assert.Single(pirates);
		SCRIPT_pirate_ship boss = pirates[0].GetComponent<SCRIPT_pirate_ship>();
		Assert.True(boss.SHIP_isboss);
		Assert.EndsWith(" Officer", boss.SHIP_name);
		// The officer's name is the newest pop-up title.
		Assert.Equal(boss.SHIP_name, GLOBAL_VARS.PU_pop_up_box_title[GLOBAL_VARS.PU_pop_up_box_title.length - 1]);
		Play.Frames(10);
		// Ten more frames must not bring in a second officer.
		Assert.Single(GameObject.FindGameObjectsWithTag("PIRATE"));
	}

	// J21
	[Fact]
	public void PiratesShootTheShield()
	{
		Play.NewGame();
		SCRIPT_pirate_ship pirate = NearestPirate();
		Play.FlyTo(pirate.gameObject, 3);
		Play.Until(() => GLOBAL_VARS.SHIP_shield < GLOBAL_VARS.SHIP_shield_max, 1000);
		// The shield takes the hits and the hull stays full.
		Assert.Equal(GLOBAL_VARS.SHIP_hull_max, GLOBAL_VARS.SHIP_hull);
	}

	// J22
	[Fact]
	public void DeathLeadsToTheGraveAndBackToTheTitle()
	{
		Play.NewGame();
		SCRIPT_ship ship = GLOBAL_VARS.PLAYER_ship.GetComponent<SCRIPT_ship>();
		// With the shield at zero, the 1000 damage goes to the hull.
		GLOBAL_VARS.SHIP_shield = 0;
		ship.StartCoroutine(ship.takeDamage(1000));
		// Unity runs a coroutine up to its first yield inside StartCoroutine, so these checks read
		// state that takeDamage set before that yield.
		Assert.Equal("Your ship has been destroyed!", GLOBAL_VARS.SHIP_status);
		Assert.Equal(0, GLOBAL_VARS.MODULE_installed.length);
		Assert.False(GLOBAL_VARS.PLAYER_alive);
		Play.Until(() => Host.LevelName == "grave", 200);
		Play.Frames(2);
		Play.Click("Game Over");
		// Clicking "Game Over" on the grave screen returns to the title.
		Play.Until(() => Host.LevelName == "title", 400);
	}

	// J23
	[Fact]
	public void CrateNearTheShipGivesCargo()
	{
		Play.NewGame();
		GameObject crate = NearestPirate().crate_0;
		// The pirate's crate prefab is placed on the player ship, where it is collected within
		// three frames as one cargo entry using 1 unit of space.
		Object.Instantiate(crate, GLOBAL_VARS.PLAYER_ship.transform.position, Quaternion.identity);
		Play.Frames(3);
		Assert.Empty(GameObject.FindGameObjectsWithTag("CRATE"));
		Assert.Equal(1, GLOBAL_VARS.CARGO_name.length);
		Assert.Equal(1f, GLOBAL_VARS.SHIP_cargo_space_used);
		Object.Destroy(GLOBAL_VARS.PLAYER_ship);
		Play.Frames(1);
		// With the player ship destroyed, a new crate stays in the scene and the cargo space used
		// stays at 1.
		Object.Instantiate(crate, Vector3.zero, Quaternion.identity);
		Play.Frames(3);
		Assert.Single(GameObject.FindGameObjectsWithTag("CRATE"));
		Assert.Equal(1f, GLOBAL_VARS.SHIP_cargo_space_used);
	}

	// J24
	[Fact]
	public void UsingABatteryChargeRestoresEnergy()
	{
		Play.NewGame();
		Give.Cargo(84, 2);
		GLOBAL_VARS.SHIP_energy = 1;
		Play.Click("ship_btn");
		Play.Frames(20);
		Play.Click("Cargo bay");
		Play.Click("USE");
		// The 0.1 tolerance allows for float error when energy is refilled to the maximum.
		Assert.True(GLOBAL_VARS.SHIP_energy >= GLOBAL_VARS.SHIP_energy_max - 0.1f);
		// A single USE leaves a quantity of 1 in the first cargo slot.
		Assert.Equal(1f, GLOBAL_VARS.CARGO_qty[0]);
	}
}
