/*
 * Drives the title screen: a new game that lands in system 0 with the HUD, the Customize options,
 * deleting a save slot, muting, the credits page, exit, the jukebox and portal sign-in. Each test
 * starts from Play.Title, which resets options to 10 systems, a Linear gate layout and an
 * objective of 100 Credits.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TitleTests
{
	// J01
	[Fact]
	public void NewGameStartsInSystemZeroWithTheHud()
	{
		Play.NewGame("Ann");
		Assert.Equal("game", Host.LevelName);
		Assert.True(GLOBAL_VARS.PLAYER_ship);
		Assert.True(Play.Shows("$ 2500"), Play.Screen());
		Assert.True(Play.Shows(GLOBAL_VARS.PLAYER_map_name));
		Assert.Equal(0, GLOBAL_VARS.PLAYER_map_id);
		Assert.Equal("Ann", GLOBAL_VARS.PLAYER_name);
		Assert.True(Play.Shows("Welcome to " + ((string)GLOBAL_VARS.DB_STATION_name[0]).Split(' ')[0]), Play.Screen());
	}
}

public class TitleMenuTests
{
	// J02
	[Fact]
	public void CustomizeChangesTheGalaxyAndTheObjective()
	{
		Play.Title();
		Play.Click("New Game");
		Play.Type("Ann");
		Play.Click("Create");
		Play.Click("Customize");
		// Each click moves an option to its next value: systems go from 10 to 15, and the win
		// condition turns into the objective text built from the preset 100 and "Credits".
		Play.Click("Number of Systems: 10");
		Play.Click("Win By: Destroy");
		Assert.True(Play.Shows("Number of Systems: 15"), Play.Screen());
		Play.Click("Done");
		Assert.True(Play.Shows("OBJECTIVE: Earn 100 Credits"), Play.Screen());
		Play.Click("Launch");
		Play.Until(() => Host.LevelName == "game", 400);
		Play.Frames(1);
		Assert.Equal(15, GENERATOR.MAP_id.length);
	}

	// J04
	[Fact]
	public void DeletingASlotEmptiesIt()
	{
		Play.Title();
		PlayerPrefs.SetString("main_data_2", "0~Bob~10~0~0:0:0^^^^^");
		Play.Click("Load Game");
		Assert.True(Play.Shows("Bob"));
		// The close button is clicked through Host directly, followed by two frames. The slot's
		// save text must then be empty.
		Host.Click("close_btn");
		Host.RunFrame();
		Play.Frames(1);
		Assert.False(Play.Shows("Bob"), Play.Screen());
		Assert.Equal("", PlayerPrefs.GetString("main_data_2"));
	}

	// J05
	[Fact]
	public void MusicButtonMutesMusicAndSound()
	{
		Play.Title();
		Play.Click("music_btn_on");
		Play.Frames(1);
		Assert.True(Play.Shows("music_btn_off"));
		Assert.False(GLOBAL_MUSIC.music_state);
		Assert.False(GLOBAL_MUSIC.sound_fx_state);
		Assert.False(Host.FindObject("GLOBAL_MUSIC").GetComponent<AudioSource>().isPlaying);
	}

	// J06
	[Fact]
	public void CreditsShowAndGoBack()
	{
		Play.Title();
		Play.Click("Credits");
		Play.Frames(1);
		Assert.True(Play.Shows("Credits:"), Play.Screen());
		Play.Click("back_btn");
		Play.Frames(1);
		Assert.True(Play.Shows("New Game"));
	}

	// J07
	[Fact]
	public void ExitQuits()
	{
		Play.Title();
		Play.Click("Exit");
		Assert.True(Host.quitRequested);
	}

	// J08
	[Fact]
	public void JukeboxPlaysTheNextSongWhenOneEnds()
	{
		Play.Title();
		AudioSource music = Host.FindObject("GLOBAL_MUSIC").GetComponent<AudioSource>();
		string first = music.clip.name;
		Assert.True(music.isPlaying);
		// One hundred and sixty frames must be enough for the first song to give way to a
		// different clip that is playing.
		Play.Frames(160);
		Assert.NotEqual(first, music.clip.name);
		Assert.True(music.isPlaying);
	}

	// J09
	[Fact]
	public void PortalSignInFillsTheNameAndMedalsAreSubmitted()
	{
		Play.Title();
		Assert.Contains("external: if(typeof(kongregateUnitySupport)", Play.Log.ToString());
		// A sign-in line without the id|name|token form logs a FormatException. The three-part
		// form fills the name, which Launch(null) keeps, and mining a first rock submits its
		// achievement to the portal.
		Assert.True(Program.Run("portal Kara"));
		Assert.Contains("exception: FormatException", Play.Log.ToString());
		Program.Run("portal 12|Kim|tok");
		Play.Launch(null);
		Assert.Equal("Kim", GLOBAL_VARS.PLAYER_name);
		GLOBAL_VARS.STATS_Total_rocks_mined = 1;
		Play.Frames(2);
		Assert.Contains("external: kongregate.stats.submit(ACHIEVEMENT_1_first_rock_mined, 1)", Play.Log.ToString());
	}
}
