/*
 * Each test checks a game rule straight through the static GLOBAL_VARS and GENERATOR fields, after
 * Play.NewGame or Play.Title has reset the engine and seeded the random generator. The rules
 * covered are cargo merging and removal, module counts and removal, derived ship stats, utility
 * caps, shield-then-hull damage, medal thresholds, officer spawning, save slots and the save
 * format, job completion and market price text. Because every test rebuilds that shared static
 * state, the tests must run one at a time, which the host's assembly setting ensures. Most
 * assertions read parallel lists that have to stay the same length.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the jobs rest on: cargo space, owned modules, ship stats, damage, medals, saves and jobs.</summary>
public class RuleTests
{
	[Fact]
	public void CargoMergesByNameAndEmptiedRowsGo()
	{
		Play.NewGame();
		// Two gifts of catalogue id 54 merge into one row of 2 + 3 = 5 units. Adding 1 unit of id
		// 55 gives two rows and 6 units of used space.
		Give.Cargo(54, 2);
		Give.Cargo(54, 3);
		Give.Cargo(55, 1);
		Assert.Equal(2, GLOBAL_VARS.CARGO_name.length);
		Assert.Equal(5f, GLOBAL_VARS.hasCargo(54));
		Assert.Equal(6f, GLOBAL_VARS.SHIP_cargo_space_used);
		// Free space is derived as the maximum minus the used space, so here it is the maximum
		// minus 6.
		Assert.Equal(GLOBAL_VARS.SHIP_cargo_space_max - 6, GLOBAL_VARS.SHIP_cargo_space_free);
		// Taking away all 5 units removes the row from every cargo list. The name and sprite lists
		// both drop to one entry and stay aligned.
		GLOBAL_VARS.reduceCargo(54, "Module", 5);
		Assert.Equal(0f, GLOBAL_VARS.hasCargo(54));
		Assert.Equal(1, GLOBAL_VARS.CARGO_name.length);
		Assert.Equal(1, GLOBAL_VARS.CARGO_sprite.length);
		Assert.Equal(1f, GLOBAL_VARS.SHIP_cargo_space_used);
		// checkCargo counts only rows filed under the kind it is asked for. This row carries an
		// asteroid's name but is filed as "Cargo", so asking for "Asteroid" yields 0.
		GLOBAL_VARS.getCargoItem("Cargo", "Trade Good", (string)GLOBAL_VARS.DB_ASTEROID_name[0], 1, 4, "", 0);
		Assert.Equal(0f, GLOBAL_VARS.checkCargo(0, "Asteroid"));
		GLOBAL_VARS.getCargoItem("Asteroid", "Asteroid", (string)GLOBAL_VARS.DB_ASTEROID_name[1], 1, 4, "", 0);
		Assert.Equal(4f, GLOBAL_VARS.checkCargo(1, "Asteroid"));
	}

	/// <summary>
	/// The new game already owns one module at index 0. The gifts make the list [start, 6
	/// installed, 6 uninstalled, 7], so hasModule(6) counts 2.
	/// </summary>
	[Fact]
	public void ModulesCountAndGoByCatalogueIdUninstalledFirst()
	{
		Play.NewGame();
		Give.Module(6, true);
		Give.Module(6, false);
		Give.Module(7, false);
		Assert.Equal(2, GLOBAL_VARS.hasModule(6));
		Assert.True(GLOBAL_VARS.isInstalledStaticModule(3));
		Assert.False(GLOBAL_VARS.isInstalledStaticModule(1));
		// reduceModule takes the uninstalled copy of id 6 first. The installed one stays at index
		// 1, and every list, here MODULE_charge, shrinks from 4 to 3.
		GLOBAL_VARS.reduceModule(6);
		Assert.Equal(1, GLOBAL_VARS.hasModule(6));
		Assert.True((bool)GLOBAL_VARS.MODULE_installed[1]);
		Assert.Equal(3, GLOBAL_VARS.MODULE_charge.length);
		Assert.True(GLOBAL_VARS.isInstalledActiveModule(1));
		Assert.False(GLOBAL_VARS.isInstalledActiveModule(24));
	}

	[Fact]
	public void ShipStatsAddInstalledStaticModulesOnly()
	{
		Play.NewGame();
		// Current hull is set low before the update to show that updateShipStats raises the
		// maximum without refilling the hull.
		GLOBAL_VARS.SHIP_hull = 3;
		Give.Module(30, true);
		// Module 12 is given uninstalled, so cargo space stays at 10 and the cargo module id stays
		// 0.
		Give.Module(12, false);
		GLOBAL_VARS.updateShipStats();
		Assert.Equal(25 + 150, GLOBAL_VARS.SHIP_hull_max);
		Assert.Equal("Light Armor", GLOBAL_VARS.SHIP_hull_module);
		Assert.Equal(30, GLOBAL_VARS.SHIP_hull_module_id);
		Assert.Equal(10, GLOBAL_VARS.SHIP_cargo_space_max);
		Assert.Equal(0, GLOBAL_VARS.SHIP_cargo_module_id);
		Assert.Equal(3, GLOBAL_VARS.SHIP_hull);
		Assert.Equal(0, GLOBAL_VARS.SHIP_prefab_id);
		Assert.Equal(2, GLOBAL_VARS.SHIP_slot);
	}

	[Fact]
	public void UtilityItemsCapAtTheMaximum()
	{
		Play.NewGame();
		Give.Cargo(88, 1);
		// Starting one below the maximum, using the utility must stop at the maximum and not go
		// past it.
		GLOBAL_VARS.SHIP_energy = GLOBAL_VARS.SHIP_energy_max - 1;
		GLOBAL_VARS.useUtility(0);
		Assert.Equal(GLOBAL_VARS.SHIP_energy_max, GLOBAL_VARS.SHIP_energy);
	}

	[Fact]
	public void DamagePastTheShieldCarriesToTheHull()
	{
		Play.NewGame();
		SCRIPT_ship ship = GLOBAL_VARS.PLAYER_ship.GetComponent<SCRIPT_ship>();
		GLOBAL_VARS.SHIP_shield = 5;
		// With 5 shield, 8 damage empties the shield and the other 3 land on the hull. The next 4
		// make 7 in all. The checks run with no frame in between, so the damage must apply before
		// the coroutine first yields.
		ship.StartCoroutine(ship.takeDamage(8));
		Assert.Equal(0, GLOBAL_VARS.SHIP_shield);
		Assert.Equal(GLOBAL_VARS.SHIP_hull_max - 3, GLOBAL_VARS.SHIP_hull);
		ship.StartCoroutine(ship.takeDamage(4));
		Assert.Equal(GLOBAL_VARS.SHIP_hull_max - 7, GLOBAL_VARS.SHIP_hull);
		Assert.True(GLOBAL_VARS.PLAYER_alive);
	}

	[Fact]
	public void RockMedalNeedsMoreThanAHundred()
	{
		Play.NewGame();
		GLOBAL_VARS.STATS_Total_rocks_mined = 100;
		Play.Frames(1);
		// The first seven characters of the dash-separated flags stay "0-1-0-0" at exactly 100
		// rocks. The fourth flag is set only at 101.
		Assert.Equal("0-1-0-0", GLOBAL_VARS.STATS_achievements.Substring(0, 7));
		GLOBAL_VARS.STATS_Total_rocks_mined = 101;
		Play.Frames(1);
		Assert.Equal("0-1-0-1", GLOBAL_VARS.STATS_achievements.Substring(0, 7));
		Assert.Equal(2, GLOBAL_VARS.STATS_Total_badges);
	}

	[Fact]
	public void NoOfficerOnceThisSystemsOfficerIsDestroyed()
	{
		Play.NewGame();
		// Marking the first officer destroyed and removing the present pirates must leave the
		// start system with none after three frames.
		GLOBAL_VARS.STATS_Highest_boss_commander_destroyed = 1;
		foreach (GameObject p in GameObject.FindGameObjectsWithTag("PIRATE"))
		{
			Object.Destroy(p);
		}
		Play.Frames(3);
		Assert.Empty(GameObject.FindGameObjectsWithTag("PIRATE"));
		Assert.Equal(0, GLOBAL_VARS.GAME_pirates_on_map);
		Assert.False(GLOBAL_VARS.GAME_boss_on_map);
	}

	[Fact]
	public void NoOfficerPastTheLastSystem()
	{
		Play.NewGame("cheater");
		Play.Key("Escape");
		Play.Frames(20);
		Play.Click("Cheats");
		// Pressing the cheat "Map ++" once per system moves the player past the last system. A
		// medal frame must then run there with no boss and no logged exception.
		for (int i = 0; i < GENERATOR.number_of_systems; i++)
		{
			Play.Click("Map ++");
		}
		foreach (GameObject p in GameObject.FindGameObjectsWithTag("PIRATE"))
		{
			Object.Destroy(p);
		}
		GLOBAL_VARS.STATS_Total_rocks_mined = 1;
		Play.Frames(3);
		Assert.False(GLOBAL_VARS.GAME_boss_on_map);
		Assert.Equal(1, GLOBAL_VARS.STATS_Total_badges);
		Assert.DoesNotContain("exception:", Play.Log.ToString());
	}

	[Fact]
	public void NewGameTakesTheFirstFreeSlot()
	{
		Play.Title();
		// Slot 1 already holds a save, so launching a new game must take slot 2.
		PlayerPrefs.SetString("main_data_1", "0~Bob~10~0~0:0:0^^^^^");
		Play.Launch("Ann");
		Assert.Equal(2, GLOBAL_VARS.PLAYER_save_slot);
	}

	[Fact]
	public void SaveWithoutOptionsKeepsTheGalaxyOptionsAndReadsOnlyTrueAsOn()
	{
		Play.NewGame();
		GLOBAL_VARS.saveGame();
		string save = PlayerPrefs.GetString("main_data_1");
		string[] sections = save.Split('^');
		// The save splits on '^' into seven sections. Section 5 has 13 '|' fields and section 6
		// has 21.
		Assert.Equal(7, sections.Length);
		Assert.Equal(21, sections[6].Split('|').Length);
		Assert.Equal(13, sections[5].Split('|').Length);
		// Dropping section 6 and changing "True" to "true" must leave number_of_systems at the 15
		// set next, while the map still loads 10 systems. Module 0 also loads as not installed,
		// because only the exact text "True" reads as on.
		PlayerPrefs.SetString("main_data_1", string.Join("^", sections.Take(6)).Replace("~True~False~0.7~", "~true~False~0.7~"));
		GENERATOR.number_of_systems = 15;
		GLOBAL_VARS.wipeAllObjects();
		TITLE_SCREEN.save_slot = 1;
		GLOBAL_VARS.loadGame();
		Assert.Equal(15, GENERATOR.number_of_systems);
		Assert.False((bool)GLOBAL_VARS.MODULE_installed[0]);
		Assert.Equal(10, GENERATOR.MAP_id.length);
		// Puts the static system count back, since later tests share it.
		GENERATOR.number_of_systems = 10;
	}

	[Fact]
	public void JobIsCompleteOnlyAtItsStationWithEnoughGoods()
	{
		Play.NewGame();
		GLOBAL_VARS.getCargoItem("Cargo", "Trade Good", "Water", 1, 10, "", 0);
		GLOBAL_VARS.SHIP_docked = true;
		string home = (string)GLOBAL_VARS.DB_STATION_name[0];
		GLOBAL_VARS.SHIP_docked_with_name = home;
		// A job is complete only while docked, at the named station, with at least the asked
		// amount: 10 passes and 11 fails.
		Assert.True(GLOBAL_VARS.isJobComplete("Trade", "Water", 10, home));
		Assert.False(GLOBAL_VARS.isJobComplete("Trade", "Water", 11, home));
		Assert.False(GLOBAL_VARS.isJobComplete("Trade", "Water", 10, "Other Station"));
		GLOBAL_VARS.SHIP_docked = false;
		Assert.False(GLOBAL_VARS.isJobComplete("Trade", "Water", 10, home));
	}

	[Fact]
	public void MarketPricesAboveTenLoseTheirFraction()
	{
		Play.NewGame();
		Play.Dock();
		// At a modifier of 2.1, a price under ten keeps one decimal ("$ 5.9") and one above ten
		// shows no fraction ("$ 11").
		GLOBAL_VARS.DB_STATION_price_modifier[0] = 2.1f;
		Play.Open("MARKET");
		Play.Click("Trade\nGoods");
		Assert.Contains(Host.Controls, c => c.PlainText == "$ 5.9");
		Assert.Contains(Host.Controls, c => c.PlainText == "$ 11");
	}
}
