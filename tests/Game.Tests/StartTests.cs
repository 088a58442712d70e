using Xunit;

/// <summary>The program from its start to the main city, as a player runs it.</summary>
public class StartTests
{
	[Fact]
	public void StartReachesTheMainCityWithThePlayersHud()
	{
		using (Play play = new Play())
		{
			Assert.True(play.Until(() => play.Tree().Contains("label=\"Local Test Server\"")));
			play.ToMainCity("Nova");
			string hud = play.Tree("MainUIPanel(Clone)/AnchorTL/PlayerInfoPanel");
			Assert.Contains("label=\"Nova\"", hud);
			Assert.Contains("label=\"LV:1\"", hud);
			Assert.Contains("label=\"50,000\"", play.Tree("MainUIPanel(Clone)/AnchorTR/ResourcePanel"));
			Assert.Empty(UnityEngine.Host.exceptions);
		}
	}
}
