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
		Assert.True(Play.Shows("Welcome to Astrox"), Play.Screen());
	}
}
