using System;
using System.IO;
using System.Net.Sockets;
using ProtoBuf;
using UnityEngine;
using Xunit;

/// <summary>The resource area and the world map (jobs C1–C16), played from the start.</summary>
public class ResourceMapJobTests
{
	const string Parcels = "/BuildsHull/Builds/dingwei/";

	static Play Start(int workSeconds = 60)
	{
		Play play = new Play();
		play.server.Log = TextWriter.Synchronized(new StringWriter());
		play.server.WorkSeconds = workSeconds;
		play.ToMainCity("Nova");
		return play;
	}

	static string Log(Play play) { return play.server.Log.ToString(); }

	static void Enter(Play play, string building, string screen)
	{
		play.Hit("/Builds/" + building + "/model");
		play.Click("MainCityDragPanel(Clone)/bg");
		Assert.True(play.Until(() => play.Shows(screen), 600));
		play.Frames(2);
	}

	/// <summary>Taps a parcel of the resource area (or a place of the world map) and waits for the window it opens.</summary>
	static void Tap(Play play, string hit, string tapped, string window)
	{
		play.Hit(hit);
		play.Click(tapped);
		Assert.True(play.Until(() => play.Shows(window), 300), string.Join("\n", Host.exceptions) + play.Tree());
		play.Frames(2);
	}

	static void Confirm(Play play)
	{
		Assert.True(play.Until(() => play.Shows("AlertPanel(Clone)/button_Yes"), 60));
		play.Frames(2);
		play.Click("AlertPanel(Clone)/button_Yes");
	}

	static void OpenParcel(Play play, string parcel, string window)
	{
		Tap(play, Parcels + parcel, "ResourceAreaDragPanel(Clone)", window);
	}

	static void BuildCrystalMine(Play play)
	{
		Enter(play, "13", "ResourceMainUI(Clone)");
		OpenParcel(play, "OtherParcel/2", "ChooseResource(Clone)/Recource0/ButtonOK");
		play.Click("ChooseResource(Clone)/Recource0/ButtonOK");
		Assert.True(play.Until(() => play.Shows(Parcels + "OtherParcel/2/Build14(Clone)"), 120));
	}

	[Fact]
	public void C1_TheResourceAreaShowsOpenParcelsOnlyAndLeadsBack()
	{
		using (Play play = Start())
		{
			Enter(play, "13", "ResourceMainUI(Clone)");
			Assert.True(play.Shows(Parcels + "Uraniumparcel/1/2parcel") && play.Shows(Parcels + "OtherParcel/4/2parcel"));
			// a locked parcel (the server sends none for it) stays hidden and a tap there opens nothing
			Assert.False(play.Shows(Parcels + "OtherParcel/5"));
			play.Hit(Parcels + "OtherParcel/5");
			play.Click("ResourceAreaDragPanel(Clone)");
			play.Frames(30);
			Assert.False(play.Shows("ChooseResource(Clone)"));
			play.Click("ResourceMainUI(Clone)/AnchorTR/ResourcePanel/Button");
			Assert.True(play.Until(() => play.Shows("MainUIPanel(Clone)"), 600));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C2_BuildsMinesOnEmptyParcels()
	{
		using (Play play = Start())
		{
			BuildCrystalMine(play);
			Assert.Contains("label=\"Crystal Mine\"", play.Tree("BuildBar(Clone)"));
			OpenParcel(play, "Uraniumparcel/1", "UpResource(Clone)/PageUpgrade/ButtonBuild");
			play.Click("UpResource(Clone)/PageUpgrade/ButtonBuild");
			Assert.True(play.Until(() => play.Shows(Parcels + "Uraniumparcel/1/Build16(Clone)"), 120));
			Assert.False(play.Shows(Parcels + "Uraniumparcel/1/2parcel"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C2_NotEnoughResourcesLeavesBuildGray()
	{
		using (Play play = Start())
		{
			Enter(play, "13", "ResourceMainUI(Clone)");
			BuildApi.GetBuildInfoByID(16).energy.uranium = PlayerData.playerInfo.energy.uranium + 1;
			OpenParcel(play, "Uraniumparcel/1", "UpResource(Clone)/PageUpgrade/ButtonBuild");
			Assert.StartsWith("disabled", Host.Execute("click UpResource(Clone)/PageUpgrade/ButtonBuild"));
			play.Frames(10);
			Assert.DoesNotContain("RESOURCE_BUILD_OP_REQ", Log(play));
		}
	}

	[Fact]
	public void C3_UpgradesAMineThatFinishesByItself()
	{
		using (Play play = Start(2))
		{
			BuildCrystalMine(play);
			Assert.True(play.Until(() => play.Tree("BuildBar(Clone)").Contains("Label label=\"1\""), 600));
			BuildApi.GetBuildInfoByID(BuildConfig.CenterID).level = 5;
			OpenParcel(play, "OtherParcel/2", "UpResource(Clone)/PageUpgrade/ButtonUpgrade");
			Assert.Contains("label=\"Crystal Mine LV:1\"", play.Tree("UpResource(Clone)"));
			play.Click("UpResource(Clone)/PageUpgrade/ButtonUpgrade");
			Assert.True(play.Until(() => play.Shows("UpResource(Clone)/Progress"), 120));
			Assert.True(play.Until(() => play.Tree("UpResource(Clone)").Contains("label=\"Crystal Mine LV:2\""), 600));
			Assert.True(play.Shows("UpResource(Clone)/PageUpgrade/ButtonUpgrade"));
			Assert.Contains("Label label=\"2\"", play.Tree("BuildBar(Clone)"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C4_C5_SpeedsUpCancelsAndRemovesAMine()
	{
		using (Play play = Start())
		{
			BuildCrystalMine(play);
			BuildApi.GetBuildInfoByID(BuildConfig.CenterID).level = 5;
			play.Frames(40);
			OpenParcel(play, "OtherParcel/2", "UpResource(Clone)/PageUpgrade/ButtonSpeedUp");
			play.Click("UpResource(Clone)/PageUpgrade/ButtonSpeedUp");
			Confirm(play);
			Assert.True(play.Until(() => play.Tree("UpResource(Clone)").Contains("label=\"Crystal Mine LV:1\""), 120));
			Assert.True(play.Shows("UpResource(Clone)/PageUpgrade/ButtonRemove"));
			play.Click("UpResource(Clone)/PageUpgrade/ButtonUpgrade");
			Assert.True(play.Until(() => play.Shows("UpResource(Clone)/PageUpgrade/ButtonCancel"), 120));
			play.Click("UpResource(Clone)/PageUpgrade/ButtonCancel");
			Confirm(play);
			Assert.True(play.Until(() => play.Shows("UpResource(Clone)/PageUpgrade/ButtonRemove"), 120));
			Assert.Contains("label=\"Crystal Mine LV:1\"", play.Tree("UpResource(Clone)"));
			play.Click("UpResource(Clone)/PageUpgrade/ButtonRemove");
			Confirm(play);
			Assert.True(play.Until(() => !play.Shows("UpResource(Clone)") && play.Shows(Parcels + "OtherParcel/2/2parcel"), 120));
			Assert.False(play.Shows(Parcels + "OtherParcel/2/Build14(Clone)"));
			Assert.Empty(Host.exceptions);
		}
	}

	[Fact]
	public void C6_BoostsProductionWithAnItemUsedOrBought()
	{
		using (Play play = Start())
		{
			play.Click("MainUIPanel(Clone)/AnchorTR/ResourcePanel/ButtonState");
			Assert.True(play.Until(() => play.Shows("TabBar/ToggleRes"), 600));
			play.Frames(2);
			play.Click("TabBar/ToggleRes");
			play.Frames(2);
			play.Click("ResourcePage/Container/Grid/1/BtnAdd");
			play.Frames(2);
			Assert.Contains("label=\"x5\"", play.Tree("ResourcePage/IncreaseProduction"));
			play.Click("IncreaseProduction/Container/Grid/11/BtnUse");
			Assert.True(play.Until(() => ItemTimeManager.GetBagItemInfoByID(11).count == 4, 120));
			Assert.Contains(PlayerData.playerInfo.buffInfos, b => b.ID == 11);
			play.Click("IncreaseProduction/ButtonClose");
			play.Click("ResourcePage/Container/Grid/4/BtnAdd");
			play.Frames(2);
			play.Click("IncreaseProduction/Container/Grid/14/BtnBuy");
			Confirm(play);
			Assert.True(play.Until(() => PlayerData.playerInfo.buffInfos.Exists(b => b.ID == 14), 120));
			Assert.Empty(Host.exceptions);
		}
	}
}
