using Xunit;

public class StartTests
{
	[Fact]
	public void StartShowsMoneyIncomeManaAndVersion()
	{
		using (Game game = new Game())
		{
			// A single click at start earns 1원; the wait lets the displays refresh.
			game.Do("Click.Clicked", "wait 1.1");
			Assert.Equal("1원", game.Shows("goldDisplay"));
			Assert.Equal("1원/클릭", game.Shows("gpc"));
			Assert.Equal("+0원/초", game.Shows("gpsDisplay"));
			Assert.Equal("5개", game.Shows("mana"));
			Assert.Equal("2개", game.Shows("goldenMana"));
			Assert.Equal("Ver. 3.7", game.Shows("version"));
		}
	}
}
