/*
 * Drives station and warp-gate flows the way a player does, through Play, from a new game that
 * starts with 2500 credits in system 0. The flows are warping, docking and undocking, the ship
 * window, refinery, market, garage, shipyard and jobs. Most tests dock at station 0 first and then
 * open a window by its button. Credit checks follow from that starting balance.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StationTests
{
	// J25
	[Fact]
	public void WarpGateTakesTheShipToAnotherSystem()
	{
		Play.NewGame();
		GameObject gate = GameObject.FindGameObjectsWithTag("WARPGATE")[0];
		int destination = gate.GetComponent<SCRIPT_warpgate>().WARPGATE_map_id;
		Play.FlyTo(gate);
		Play.Click("warp_btn");
		// The ship has to arrive at the gate's stored map id and be placed at
		// PLAYER_warpgate_dxyz.
		Play.Until(() => GLOBAL_VARS.PLAYER_map_id == destination, 300);
		Play.Frames(2);
		Assert.Equal(GENERATOR.MAP_name[destination], GLOBAL_VARS.PLAYER_map_name);
		Assert.True(Play.Shows(GLOBAL_VARS.PLAYER_map_name));
		Assert.Equal(GLOBAL_VARS.PLAYER_warpgate_dxyz.ToString(), GLOBAL_VARS.PLAYER_ship.transform.position.ToString());
	}

	[Fact]
	public void RandomGatesLeaveNoSystemThatFailsToLoad()
	{
		Play.Title();
		GENERATOR.genopt_map_gates = "Random";
		Play.Launch("Ann");
		int unlinked = 0;
		for (int i = 0; i < GENERATOR.MAP_id.length; i++)
		{
			// With random gates, some systems have no gate leading in. Each of these is built
			// directly after wiping the current map, and it must load under its own name. The
			// final check shows the random layout really produced at least one such system.
			if (Equals(GENERATOR.MAP_warpgate[i], ""))
			{
				unlinked++;
				GLOBAL_VARS.wipeMap();
				GENERATOR.makeMap(i);
				Assert.Equal(GENERATOR.MAP_name[i], GLOBAL_VARS.PLAYER_map_name);
			}
		}
		Assert.NotEqual(0, unlinked);
	}

	// J26
	[Fact]
	public void DockingOpensTheStationMenuAndSaves()
	{
		Play.NewGame();
		Play.Dock();
		Assert.True(Play.Shows((string)GLOBAL_VARS.DB_STATION_name[0]));
		Assert.True(Play.Shows("UNDOCK"));
		Assert.True(GLOBAL_VARS.SHIP_docked);
		// Docking saves the game, so slot 1 already holds the starting 2500 credits, and it
		// refills the shield.
		Assert.Contains("~Ann~2500~", PlayerPrefs.GetString("main_data_1"));
		Assert.Equal(GLOBAL_VARS.SHIP_shield_max, GLOBAL_VARS.SHIP_shield);
	}

	// J27
	[Fact]
	public void UndockingReturnsToTheSameWorld()
	{
		Play.NewGame();
		GameObject ship = GLOBAL_VARS.PLAYER_ship;
		int stations = GameObject.FindGameObjectsWithTag("STATION").Length;
		Play.Dock();
		Play.Click("UNDOCK");
		Play.Until(() => Host.LevelName == "game", 300);
		Play.Frames(2);
		Assert.False(GLOBAL_VARS.SHIP_docked);
		// Undocking must bring back the same ship object and the same number of stations, not
		// build a new world.
		Assert.Same(ship, GLOBAL_VARS.PLAYER_ship);
		Assert.Equal(stations, GameObject.FindGameObjectsWithTag("STATION").Length);
		Assert.True(Play.Shows("$ 2500"));
	}

	// J28
	[Fact]
	public void ShipWindowShowsTheShip()
	{
		Play.NewGame();
		Play.Dock();
		Play.Open("SHIP");
		Assert.True(Play.Shows("Scout"));
		Assert.True(Play.Shows("Module Slots: 2"));
		Play.Click("Configuration");
		Assert.True(Play.Shows("Max Speed: 5"), Play.Screen());
	}

	// J29
	[Fact]
	public void RefinerySellsOre()
	{
		Play.NewGame();
		GLOBAL_VARS.getCargoItem("Asteroid", "Asteroid", "Adamyte", 2, 5, "ore", 0);
		Play.Dock();
		Play.Open("REFINERY");
		Play.Click("SELL");
		// 5 units of ore at 2 credits each sell for 10, giving 2510 credits and emptying the hold.
		Assert.Equal(2510, GLOBAL_VARS.PLAYER_credits);
		Assert.Equal(0, GLOBAL_VARS.CARGO_name.length);
		Assert.Equal(10, GLOBAL_VARS.STATS_Total_credits_earned);
	}

	// J30
	[Fact]
	public void MarketBuysAndSellsTradeGoods()
	{
		Play.NewGame();
		Play.Dock();
		Play.Open("MARKET");
		// The eighth entry of station 0's market list is a module id. That module is off screen
		// until the mouse wheel scrolls the list.
		int eighth = int.Parse(((string)GLOBAL_VARS.DB_STATION_market[0]).Split(',')[7]);
		string item = (string)GLOBAL_VARS.DB_MODULE_name[eighth];
		Assert.False(Play.Shows(item));
		Host.SetMouse(600, 300);
		Program.Run("wheel -0.2");
		Play.ClickRow(item, "BUY");
		Play.Type("1");
		Play.Click("BUY");
		Assert.NotEqual(0, GLOBAL_VARS.hasModule(eighth));
		Play.Click("Trade\nGoods");
		string good = (string)GLOBAL_VARS.DB_MODULE_name[54];
		float price = System.Convert.ToSingle(GLOBAL_VARS.DB_MODULE_price[54]);
		float credits = GLOBAL_VARS.PLAYER_credits;
		Play.ClickRow(good, "BUY");
		Play.Type("3");
		Play.Click("BUY");
		Assert.Equal(3f, GLOBAL_VARS.hasCargo(54));
		// Buying 3 units costs 3 times the catalogue price. Selling 2 of them leaves 1 unit and
		// the balance at the start minus one price.
		Assert.Equal(credits - 3 * price, GLOBAL_VARS.PLAYER_credits);
		Play.Click("CANCEL");
		Play.ClickRow(good, "SELL");
		Play.Type("2");
		Play.Click("SELL");
		Assert.Equal(1f, GLOBAL_VARS.hasCargo(54));
		Assert.Equal(credits - price, GLOBAL_VARS.PLAYER_credits);
		// A fractional amount is refused, so the hold and the credits stay the same.
		Play.Type("1.5");
		Play.Click("SELL");
		Assert.Equal(1f, GLOBAL_VARS.hasCargo(54));
		Assert.Equal(credits - price, GLOBAL_VARS.PLAYER_credits);
	}

	// J31
	[Fact]
	public void GarageRefuelsForCredits()
	{
		Play.NewGame();
		Play.Dock();
		GLOBAL_VARS.SHIP_fuel = GLOBAL_VARS.SHIP_fuel_max - 10;
		Play.Open("GARAGE");
		Play.Click("Refuel Ship");
		Play.Click("CONFIRM");
		Assert.Equal(GLOBAL_VARS.SHIP_fuel_max, GLOBAL_VARS.SHIP_fuel);
		// Refilling 10 units of fuel takes 20 credits from the 2500.
		Assert.Equal(2480, GLOBAL_VARS.PLAYER_credits);
	}

	// J32
	[Fact]
	public void GarageInstallsAndUninstallsModules()
	{
		Play.NewGame();
		Give.Module(6, false);
		Play.Dock();
		Play.Open("GARAGE");
		Play.Click("1");
		Assert.True((bool)GLOBAL_VARS.MODULE_installed[1]);
		Assert.Equal(9f, GLOBAL_VARS.SHIP_speed_max);
		Assert.Equal("Pacer 116", GLOBAL_VARS.SHIP_engine_module);
		Play.Click("0");
		Assert.False((bool)GLOBAL_VARS.MODULE_installed[0]);
	}

	// J33
	[Fact]
	public void ShipyardSellsANewShip()
	{
		Play.NewGame();
		Play.Dock();
		Play.Open("SHIPYARD");
		Play.ClickRow("Interceptor", "BUY SHIP");
		Play.Click("BUY SHIP");
		Play.Frames(1);
		Assert.Equal(1, GLOBAL_VARS.SHIP_id);
		// The Interceptor costs 1500 of the 2500 credits, and it is delivered with a full hull.
		Assert.Equal(1000, GLOBAL_VARS.PLAYER_credits);
		Assert.Equal("Interceptor", GLOBAL_VARS.SHIP_name);
		Assert.Equal(GLOBAL_VARS.SHIP_hull_max, GLOBAL_VARS.SHIP_hull);
		Assert.True(GLOBAL_VARS.PLAYER_ship);
	}

	// J34 J36
	[Fact]
	public void JobsAndNewsArePostedAsTimePasses()
	{
		Play.NewGame();
		// Setting the clock just under 120 and running ten frames passes the moment a job is
		// posted, so exactly one job exists.
		GLOBAL_VARS.GAME_time = 119.9f;
		Play.Frames(10);
		Assert.Equal(1, GLOBAL_VARS.JOB_name.length);
		Play.Dock();
		Play.Open("NEWS");
		Assert.True(Play.Shows("New Job Contract at"), Play.Screen());
	}

	// J35
	[Fact]
	public void CompletingAJobPaysAndRemovesIt()
	{
		Play.NewGame();
		GLOBAL_VARS.GAME_time = 119.9f;
		Play.Frames(10);
		string station = (string)GLOBAL_VARS.JOB_value_3[0];
		int amount = System.Convert.ToInt32(GLOBAL_VARS.JOB_value_2[0]);
		int pay = System.Convert.ToInt32(GLOBAL_VARS.JOB_price[0]);
		// The hold gets one unit more than the job asks for, and the job is pointed at station 0
		// so it can be completed there. After completion one unit is left.
		GLOBAL_VARS.getCargoItem("Cargo", "Trade Good", (string)GLOBAL_VARS.JOB_value_1[0], 1, amount + 1, "", 0);
		GLOBAL_VARS.JOB_value_3[0] = GLOBAL_VARS.DB_STATION_name[0];
		Play.Dock();
		Play.Open("JOBS");
		Play.Click("COMPLETE");
		Assert.Equal(2500 + pay, GLOBAL_VARS.PLAYER_credits);
		Assert.Equal(0, GLOBAL_VARS.JOB_name.length);
		Assert.Equal(1f, GLOBAL_VARS.CARGO_qty[0]);
		Assert.Equal(1, GLOBAL_VARS.STATS_Total_jobs_completed);
		Assert.DoesNotContain("exception:", Play.Log.ToString());
	}
}
