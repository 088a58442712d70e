/*
 * Checks the core helpers outside the city flow: config table parsing, startup table loading,
 * language strings, the messenger's listener list, and the formatting and resource sums in Func.
 * The config test writes its own table file next to the test output, then reads it back by the
 * name CoreTests/Table, without folder or extension. The last test replaces PlayerData.playerInfo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

public class CoreTests
{
	[Fact]
	public void ConfigReaderSkipsCommentsAndBlankRowsPadsShortRowsAndUnescapesCells()
	{
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources", "CoreTests");
		Directory.CreateDirectory(dir);
		// The comment row, the blank row, the $ row and the whitespace-only row are dropped, which
		// leaves two data rows. The escaped \t and \n become a real tab and a real newline, and
		// the short row 2 lacks Note.
		File.WriteAllText(Path.Combine(dir, "Table.txt"),
			"# comment\r\n\r\nID\tName\tNote\r\n$ skipped\r\n1\tA\\tB\tx\\ny\r\n \t \r\n2\tC\r\n");

		List<Dictionary<string, string>> rows = ConfigReader.ReadConfigFile("CoreTests/Table");

		Assert.Equal(2, rows.Count);
		Assert.Equal("A\tB", rows[0]["Name"]);
		Assert.Equal("x\ny", rows[0]["Note"]);
		Assert.Equal("2", rows[1]["ID"]);
		// The cell missing from the short row reads as an empty string, not as an absent key.
		Assert.Equal(string.Empty, rows[1]["Note"]);
	}

	[Fact]
	public void GameControllerAwakeLoadsTheShippedTables()
	{
		GameController.Awake();

		Assert.Equal("4", BuildConfig.GetObjNameByID(4));
		Assert.Equal(BuildConfig.BuildType.ResBuild, BuildConfig.GetTypeByID(14));
		Assert.Equal(new List<int> { 4, 5 }, CardsConfig.GetCardsByChapterID(2));
		Assert.Equal("Governing Book", ItemConfig.GetNameByID(ItemConfig.governingBookID));
		Assert.Equal(20, GuideCfg.GetGuideData(10).nextGuideID);
	}

	[Fact]
	public void LangConfigFormatsArgumentsIntoTheText()
	{
		// Arguments fill the text's placeholders; with none, {0} stays as written, and an unknown
		// key comes back as itself.
		Assert.Equal("Tech Center reached Lv.3!", LangConfig.GetString("L0005", "Tech Center", 3));
		Assert.Equal("Gold: {0}", LangConfig.GetString("L0064"));
		Assert.Equal("NO_SUCH_KEY", LangConfig.GetString("NO_SUCH_KEY"));
	}

	[Fact]
	public void MessengerCallsEveryListenerEvenWhenOneRemovesItself()
	{
		List<string> calls = new List<string>();
		Callback<byte[]> once = null;
		once = delegate (byte[] data)
		{
			// Once removes itself during the first broadcast, yet always is still called in that
			// broadcast. The second broadcast reaches only always, and the third reaches no one.
			Messenger.RemoveListener<byte[]>(PacketID.PACKET_ID_100, once);
			calls.Add("once" + data.Length);
		};
		Callback<byte[]> always = delegate (byte[] data) { calls.Add("always" + data.Length); };
		Messenger.AddListener<byte[]>(PacketID.PACKET_ID_100, once);
		Messenger.AddListener<byte[]>(PacketID.PACKET_ID_100, always);

		Messenger.Broadcast<byte[]>(PacketID.PACKET_ID_100, new byte[1]);
		Messenger.Broadcast<byte[]>(PacketID.PACKET_ID_100, new byte[2]);
		Messenger.RemoveListener<byte[]>(PacketID.PACKET_ID_100, always);
		Messenger.Broadcast<byte[]>(PacketID.PACKET_ID_100, new byte[3]);

		Assert.Equal(new[] { "once1", "always1", "always2" }, calls);
	}

	[Fact]
	public void FuncFormatsTimesAndNumbers()
	{
		Assert.Equal("01:02:05", Func.GetFormatTime(3725));
		// 90061 seconds make 25 h 1 m 1 s, so the hours do not wrap at 24.
		Assert.Equal("25:01:01", Func.GetFormatTime(90061));
		Assert.Equal("1,234,567", Func.GetFormatNum(1234567));
		Assert.Equal("0", Func.GetFormatNum(0));
	}

	[Fact]
	public void FuncCountsWhatThePlayersResourcesAfford()
	{
		PlayerData.playerInfo = new pb.PlayerInfo { energy = new pb.Energy { gold = 1000, crystal = 250, uranium = 7 } };

		// 1000/400 and 250/100 both give 2, so 2 can be made; in the next line, uranium 8 against
		// the 7 held gives 0.
		Assert.Equal(2, Func.GetCurrMaxCanMakeNum(new pb.Energy { gold = 400, crystal = 100 }));
		Assert.Equal(0, Func.GetCurrMaxCanMakeNum(new pb.Energy { gold = 1, uranium = 8 }));
		// An empty cost limits nothing, so the count is int.MaxValue.
		Assert.Equal(int.MaxValue, Func.GetCurrMaxCanMakeNum(new pb.Energy()));
		// A cost exactly equal to the resources held counts as sufficient; one crystal over does
		// not.
		Assert.True(Func.CheckSufficientEnergy(new pb.Energy { gold = 1000, crystal = 250 }));
		Assert.False(Func.CheckSufficientEnergy(new pb.Energy { crystal = 251 }));
	}
}
