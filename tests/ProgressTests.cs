/*
 * Tests for tutorial plot, medals, the win goal, the options panel, quitting to the title, and the
 * cheat panel. OpenOptions presses Escape and runs 20 frames before the panel is read. Most tests
 * start with Play.NewGame. The win test sets GENERATOR options between Play.Title and Play.Launch.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ProgressTests
{
	private static void OpenOptions()
	{
		Play.Key("Escape");
		Play.Frames(20);
	}

	// J37
	[Fact]
	public void TutorialTypesOutAndContinues()
	{
		Play.NewGame();
		GLOBAL_PLOT plot = Host.FindObject("GLOBAL_PLOT").GetComponent<GLOBAL_PLOT>();
		Assert.True(Play.Shows((string)plot.DB_PLOT_name[1]));
		// DB_PLOT_btn_go gives the plot index that Continue moves to from entry 1.
		int next = (int)plot.DB_PLOT_btn_go[1];
		Host.ClickAt(640, 100);
		Play.Frames(2);
		Play.Click("Continue");
		Assert.Equal(next, GLOBAL_VARS.PLAYER_plot);
		Assert.True(Play.Shows((string)plot.DB_PLOT_name[next]), Play.Screen());
		Play.Click("close_btn");
		Assert.False(GLOBAL_VARS.PLAYER_tutorial);
		// Turns the tutorial back on at plot 45 with branch value 6. Continue must then show entry
		// 46.
		GLOBAL_VARS.PLAYER_tutorial = GLOBAL_PLOT.popbox_state = true;
		GLOBAL_VARS.PLAYER_plot = 45;
		GLOBAL_VARS.PLAYER_plot_if = 6;
		Play.Frames(1);
		Host.ClickAt(640, 100);
		Play.Frames(2);
		Play.Click("Continue");
		Assert.True(Play.Shows((string)plot.DB_PLOT_name[46]), Play.Screen());
	}

	// J38 J39
	[Fact]
	public void MedalsQueueNoticesAndCountInThePanel()
	{
		Play.NewGame();
		Play.Click("close_btn");
		GLOBAL_VARS.STATS_Total_rocks_mined = 1;
		GLOBAL_VARS.STATS_Total_pirates_killed = 1;
		// Both stats changed in the same step, so both medals are awarded. Their notices then
		// appear one at a time, one per close.
		Play.Frames(2);
		Assert.Equal(2, GLOBAL_VARS.STATS_Total_badges);
		Assert.True(Play.Shows("Medal Awarded! First Rock Mined."), Play.Screen());
		Play.Click("close_btn");
		Assert.True(Play.Shows("Medal Awarded! First Pirate Killed."));
		Play.Click("close_btn");
		// Closing both notices empties the pop-up queue.
		Assert.Equal(0, GLOBAL_VARS.PU_pop_up_box_title.length);
		Assert.StartsWith("0-1-1-0", GLOBAL_VARS.STATS_achievements);
		OpenOptions();
		Assert.True(Play.Shows("Total Achievements: 2"), Play.Screen());
		Assert.True(Play.Shows("Total Asteroids Mined: 1"));
	}

	// J40
	[Fact]
	public void EarningTheGoalWinsTheGame()
	{
		Play.Title();
		GENERATOR.genopt_game_win = "Earn";
		// With the "Earn" goal at 300, 299 credits earned must not win, and exactly 300 must.
		GENERATOR.genopt_game_win_a = 300;
		Play.Launch("Ann");
		GLOBAL_VARS.STATS_Total_credits_earned = 299;
		Play.Frames(1);
		Assert.DoesNotContain("Your Debt has been paid!.", GLOBAL_VARS.PU_pop_up_box_title.Cast<object>());
		GLOBAL_VARS.STATS_Total_credits_earned = 300;
		Play.Frames(1);
		Assert.Contains("Your Debt has been paid!.", GLOBAL_VARS.PU_pop_up_box_title.Cast<object>());
		// Winning sets the character at index 32 of the achievements string to '1'.
		Assert.Equal('1', GLOBAL_VARS.STATS_achievements[32]);
	}

	// J42
	[Fact]
	public void EscapeOpensAndClosesTheOptions()
	{
		Play.NewGame();
		OpenOptions();
		Assert.True(Play.Shows("GAME OPTIONS"));
		Assert.True(Play.Shows("Save Game"));
		Play.Key("Escape");
		// The second Escape closes the panel.
		Assert.False(Play.Shows("GAME OPTIONS"));
	}

	// J43
	[Fact]
	public void QuitGameWipesTheWorldAndShowsTheTitle()
	{
		Play.NewGame();
		OpenOptions();
		Play.Click("Quit Game");
		Play.Frames(1);
		Assert.Equal("title", Host.LevelName);
		Assert.Empty(GameObject.FindGameObjectsWithTag("SHIP"));
		Assert.Empty(GameObject.FindGameObjectsWithTag("STATION"));
		Assert.True(Play.Shows("New Game"));
		// Quitting leaves the main_data_1 preference empty.
		Assert.Equal("", PlayerPrefs.GetString("main_data_1"));
	}

	// J44
	[Fact]
	public void CheatPanelForTheNameCheater()
	{
		Play.NewGame("cheater");
		OpenOptions();
		Play.Click("Cheats");
		Play.Click("Credits");
		// Under the name "cheater", the Credits cheat brings credits to exactly 102500.
		Assert.Equal(102500, GLOBAL_VARS.PLAYER_credits);
		Play.Click("Give Cargo");
		Assert.Equal(1, GLOBAL_VARS.CARGO_name.length);
		Play.Click("Spawn Boss");
		Play.Frames(10);
		// Exactly one boss pirate must exist after Spawn Boss.
		Assert.Single(GameObject.FindGameObjectsWithTag("PIRATE"), p => p.GetComponent<SCRIPT_pirate_ship>().SHIP_isboss);
	}

	// J45
	[Fact]
	public void SpawnNpcAddsALiveNpcShip()
	{
		Play.NewGame("cheater");
		OpenOptions();
		Play.Click("Cheats");
		Play.Click("Spawn NPC");
		Play.Frames(5);
		// Single throws unless exactly one NPC ship exists. That ship must spawn within 30 units
		// of the player.
		SCRIPT_npc_ship npc = Host.Objects.Select(o => o.GetComponent<SCRIPT_npc_ship>()).Single(n => n != null);
		Assert.True(Vector3.Distance(npc.transform.position, GLOBAL_VARS.PLAYER_ship.transform.position) < 30);
		// The NPC is named from DB_SHIP_pirate_name by its SHIP_id.
		Assert.Equal((string)GLOBAL_VARS.DB_SHIP_pirate_name[npc.SHIP_id], npc.SHIP_name);
		Assert.True(npc.SHIP_speed_max > 0);
		// The options panel is closed before the ship is picked.
		Play.Key("Escape");
		Play.Frames(20);
		Play.Pick("npc_ship");
		Play.Frames(2);
		Assert.True(Play.Shows(npc.SHIP_name), Play.Screen());
		Assert.True(Play.Shows("(NPC)"));
		Assert.DoesNotContain("exception:", Play.Log.ToString());
		OpenOptions();
		Play.Click("Quit Game");
		Play.Frames(1);
		// Quitting must remove the NPC ship as well.
		Assert.DoesNotContain(Host.Objects, o => o.GetComponent<SCRIPT_npc_ship>() != null);
	}
}
