using pb;
using UnityEngine;
using Xunit;

/// <summary>The world map screen played from the start (Play) against the server stand-in.</summary>
public class ScreenTests
{
	/// <summary>The world map lays the bases round the player; tapping one opens its target card.</summary>
	[Fact]
	public void C7_TappedPlaceOpensItsTargetCard()
	{
		using (Play play = new Play())
		{
			play.ToMainCity("Nova");
			SceneManager.LoadToScene(SceneManager.Scenes.WorldMap);
			Point home = PlayerData.playerInfo.currentPoint;
			string place = "/Places/" + home.x + "_" + home.y;
			Assert.True(play.Until(() => Host.Resolve(place) != null));
			play.Hit(place);
			play.Click("MainCityDragPanel(Clone)/bg");
			Assert.Contains("label=\"Nova\"", play.Tree("WorldMapTargetInfoPanel(Clone)/baseInfo/junxian"));
			Assert.False(play.Shows("WorldMap(Clone)/AnchorBR"));   // the HUD steps aside for the card
		}
	}
}
