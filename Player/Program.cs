using System;
using UnityEngine;

/// <summary>
/// The start: does the engine player's part. Points the game at the server from a setting, gives the
/// scene table and runs the host loop, whose typed commands stand in for the touch screen.
/// </summary>
public static class Player
{
	/// <summary>The scenes that SceneManager loads; each holds one object named GameDriver.</summary>
	static readonly string[] driverScenes = { "Login", "MainCity", "Map", "WorldMap", "Diggings", "Fight", "SceneLoading", "Movie", "CommonUIScene" };

	public static void Start(string serverListUrl, string serverIP)
	{
		Global.serverListUrl = serverListUrl;
		Global.serverIP = serverIP;
		// The first scene holds one object with AssetUpdateLevel.
		Host.scenes["AssetUpdate"] = () => new GameObject("AssetUpdateLevel").AddComponent<AssetUpdateLevel>();
		foreach (string name in driverScenes)
			Host.scenes[name] = () => new GameObject("GameDriver").AddComponent<GameDriver>();
		// Prefab content that the game walks by index.
		Host.content["MainUIPanel"] = new[] {
			"AnchorTR/RightTips/Grid/ButtonEnemy", "AnchorTR/RightTips/Grid/ButtonLogin",
			"AnchorTL/UsingTips/panel/BtnFormation", "AnchorTL/UsingTips/panel/BtnBuild", "AnchorTL/UsingTips/panel/BtnShipFactory1",
			"AnchorTL/UsingTips/panel/BtnShipFactory2", "AnchorTL/UsingTips/panel/BtnTechCenter" };
		// Carousels look for the grid below them.
		Host.content["ShipFactory"] = new[] { "PageMake/Container/Ships/Grid:UIGrid" };
		Host.content["ShipUpFactory"] = new[] { "PageMake/Container/Ships/Grid:UIGrid" };
		Host.content["TechCenter"] = new[] { "PageMake/Items/grid:UIGrid" };
		Host.content["ItemFactory"] = new[] { "PageMake/Container/Grid:UIGrid" };
		// The help screen's tabs are one toggle group.
		Host.content["Help"] = new[] { "togSummary:UIToggle.group=1", "togShip:UIToggle.group=1", "togBuild:UIToggle.group=1",
			"togRecharge:UIToggle.group=1", "togUnion:UIToggle.group=1" };
		// The tab sets and lists whose panels take the first toggle that is on are one toggle group each.
		Host.content["LoginScene/ChooseServer"] = new[] { "ServerList/Grid/Item:UIToggle.group=2" };
		Host.content["BagPanel"] = new[] { "Content/togAll:UIToggle.group=3", "Content/togBuff:UIToggle.group=3",
			"Content/togBox:UIToggle.group=3", "Content/togOther:UIToggle.group=3" };
		Host.content["TaskPanel"] = new[] { "Toggle/togPlotline:UIToggle.group=4", "Toggle/togDaily:UIToggle.group=4",
			"Toggle/togAchievement:UIToggle.group=4", "AchievementPage/togBase:UIToggle.group=5",
			"AchievementPage/togMilitary:UIToggle.group=5", "AchievementPage/togGlory:UIToggle.group=5" };
		Host.content["Collect"] = new[] { "togAll:UIToggle.group=6", "togFriend:UIToggle.group=6", "togHostile:UIToggle.group=6" };
		// A chapter's stage slots (three stages a chapter).
		Host.content["CardNode"] = new[] { "Grid/0", "Grid/1", "Grid/2" };
		// The resource area holds, beside the globe, the three mine models and the camera its build window shows.
		Host.scenes["Diggings"] = () => { new GameObject("GameDriver").AddComponent<GameDriver>(); GameObject.Find("/obj"); };
		Host.content["/obj"] = new[] { "CrystalBuilding", "SiliconBuilding", "UraniumbBuilding", "Camera" };
		Host.content["/BuildsHull"] = new[] { "Builds/dingwei/Uraniumparcel/1/2parcel", "Builds/dingwei/OtherParcel/2/2parcel",
			"Builds/dingwei/OtherParcel/3/2parcel", "Builds/dingwei/OtherParcel/4/2parcel", "Builds/dingwei/OtherParcel/5/2parcel" };
		Host.LoadFirstScene("AssetUpdate");
	}

	static void Main(string[] args)
	{
		Start(Environment.GetEnvironmentVariable("SERVER_LIST_URL") ?? "http://127.0.0.1:18080/",
			Environment.GetEnvironmentVariable("SERVER_IP") ?? "127.0.0.1");
		Host.Run(Console.In, Console.Out);
	}
}
