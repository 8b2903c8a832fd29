using Xunit;

public class TitleTests
{
	// J01
	[Fact]
	public void NewGameNameCreateShowsTheIntro()
	{
		Play.Title();
		Play.Click("New Game");
		Play.Type("Ann");
		Play.Click("Create");
		Assert.True(Play.Shows("Launch"), Play.Screen());
	}
}
