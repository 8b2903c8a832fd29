/*
 * Saves a changed game through the pause menu, starts a fresh engine that keeps the save file,
 * loads the slot from the title screen and checks that credits, stats, fuel, position, modules,
 * cargo and station names all come back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class SaveTests
{
	// J41 J03
	[Fact]
	public void SavedGameLoadsBackThroughTheTitleScreen()
	{
		Play.NewGame("Ann");
		GLOBAL_VARS.getCargoItem("Cargo", "Trade Good", "Water", 12.5f, 3, "Clean water", 20);
		GLOBAL_VARS.PLAYER_credits = 1234.5f;
		GLOBAL_VARS.STATS_Total_rocks_mined = 7;
		GLOBAL_VARS.SHIP_fuel = 42.25f;
		GLOBAL_VARS.PLAYER_ship.transform.position = new Vector3(1.5f, -2, 300);
		// Station names are captured before saving so the reload must give the same list in the
		// same order.
		string stations = string.Join(",", GLOBAL_VARS.DB_STATION_name.Cast<object>());
		Play.Key("Escape");
		Play.Frames(20);
		Play.Click("Save Game");
		Assert.Contains("~Ann~1234.5~", PlayerPrefs.GetString("main_data_1"));

		Play.Title(keepSaves: true);
		Play.Click("Load Game");
		Assert.True(Play.Shows("$1234.5"), Play.Screen());
		Play.Click("Ann");
		Play.Until(() => Host.LevelName == "game", 400);
		Play.Frames(2);

		Assert.Equal(1234.5f, GLOBAL_VARS.PLAYER_credits);
		Assert.Equal(7, GLOBAL_VARS.STATS_Total_rocks_mined);
		Assert.Equal(42.25f, GLOBAL_VARS.SHIP_fuel);
		Assert.Equal(1, GLOBAL_VARS.PLAYER_save_slot);
		// Positions are compared through Vector3.ToString, so the check works at the precision
		// that formatting shows.
		Assert.Equal(new Vector3(1.5f, -2, 300).ToString(), GLOBAL_VARS.PLAYER_ship.transform.position.ToString());
		Assert.Equal("Basic Miner B12", GLOBAL_VARS.MODULE_name[0]);
		Assert.Equal(1, GLOBAL_VARS.MODULE_id.length);
		Assert.True((bool)GLOBAL_VARS.MODULE_installed[0]);
		Assert.Equal("Water", GLOBAL_VARS.CARGO_name[0]);
		// The cargo row is loaded with its quantity of 3, not its price of 12.5.
		Assert.Equal(3f, GLOBAL_VARS.CARGO_qty[0]);
		Assert.Equal(stations, string.Join(",", GLOBAL_VARS.DB_STATION_name.Cast<object>()));
		Assert.Equal("Game Loaded", GLOBAL_VARS.SHIP_status);
	}
}
