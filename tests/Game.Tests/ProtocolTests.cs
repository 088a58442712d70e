/*
 * Checks that two serializer models for the same protocol classes, the precompiled
 * ProtoModelSerializer and a RuntimeTypeModel read from attributes, write and read each message
 * identically. Ser and De wrap one model's Serialize and Deserialize around memory streams.
 * RoundTrip writes once with the precompiled model, then compares bytes from both models and the
 * JSON of the values each model reads back. Player builds a PlayerInfo whose nested messages and
 * repeated lists are filled with nonzero values, so a single SyncPlayerInfo exercises many types
 * at once. The last test feeds two hand-written bytes carrying an enum value that no declared
 * member has, and expects both reads to throw.
 */
using System.IO;
using System.Text.Json;
using pb;
using ProtoBuf;
using ProtoBuf.Meta;
using Xunit;

// The precompiled ProtoModelSerializer and protobuf-net's attribute model over the pb classes must
// agree on every field number, wire type and default: each reads what the other writes.
public class ProtocolTests
{
    /// <summary>
    /// Returns only the bytes written: MemoryStream.ToArray copies up to the stream's length, not
    /// its spare buffer capacity.
    /// </summary>
    static byte[] Ser(TypeModel model, object obj)
    {
        var ms = new MemoryStream();
        model.Serialize(ms, obj);
        return ms.ToArray();
    }

    static T De<T>(TypeModel model, byte[] bytes)
    {
        // A null existing value makes the model build a new T instead of merging into an instance;
        // the cast fails if the model returns another type.
        return (T)model.Deserialize(new MemoryStream(bytes), null, typeof(T));
    }

    static void RoundTrip<T>(T obj)
    {
        var pms = new ProtoModelSerializer();
        // A fresh runtime model with no types registered, so it builds each type's layout from its
        // protobuf-net attributes on first use.
        var attr = RuntimeTypeModel.Create();
        byte[] bytes = Ser(pms, obj);
        T back = De<T>(pms, bytes);
        // Writing the decoded copy again must give the same bytes, which fails if the precompiled
        // reader loses a field or the writer treats a default differently on the way back.
        Assert.Equal(bytes, Ser(pms, back));
        // Byte equality with the attribute model also requires both to emit fields in the same
        // order with the same wire types.
        Assert.Equal(bytes, Ser(attr, obj));
        // Values, not bytes: a field read under the wrong number lands in extension data, which
        // either model writes back unchanged.
        string json = JsonSerializer.Serialize(obj);
        Assert.Equal(json, JsonSerializer.Serialize(back));
        // The reverse direction: the attribute model decodes the precompiled model's bytes and
        // must reach the same values as the original.
        Assert.Equal(json, JsonSerializer.Serialize(De<T>(attr, bytes)));
    }

    /// <summary>
    /// All five amounts are nonzero, so none is skipped as a default and each field number really
    /// appears on the wire.
    /// </summary>
    static Energy Energy(long gold) => new Energy { gold = gold, silicate = 2, crystal = 3, uranium = 4, needBadge = 5 };

    static PlayerInfo Player()
    {
        // y = -5 here and power = -1 below put negative integers on the wire, where both models
        // must use the same signed encoding.
        var report = new ReportInfo { attacker = "a", victim = "v", level = 3, point = new Point { x = 4, y = -5 }, isWin = true, energy = Energy(9), exp = 12 };
        report.dropItems.Add(new ObjectInfo { ID = 1, count = 2 });
        var ship = new MotherShipInfo { ID = 7, uID = 70, status = MotherShipStatus.Have, leftTime = 30, totalTime = 120, energy = Energy(1) };
        ship.equip.Add(new MotherShipEquipInfo { ID = 1, uID = 2, level = 3, buffValue = 4, isUnlocked = true, needTechPoint = 6, techPoint = 7 });
        ship.skill.Add(new MotherShipSkillInfo { ID = 8, isUnlocked = true });
        var recharges = new RewardInfo { received = true };
        recharges.rewards.Add(new ObjectInfo { ID = 5, count = 6 });
        var team = new WarshipTeamInfo { uID = 3, name = "t", level = 2, point = new Point { x = 1, y = 1 }, leftTime = 4, totalTime = 5, totalSource = 6, status = WarshipTeamStatus.GATHER };
        var p = new PlayerInfo
        {
            isMale = true, level = 12, RoleName = "captain", exp = 300, power = -1, diamond = 99, energy = Energy(1000),
            PlayerID = 123456789012, rechargeDiamond = 58, recharges = recharges, isInGuild = true, isProtected = true,
            weekRewards = new WeekReward { currIndex = 3, rewardInfo = recharges },
            dailyReward = new DailyReward { currIndex = 2, count = 1, total = 30 },
        };
        p.levelBufs.Add(new pb.LevelBuf { ID = 2, level = 3 });
        // 1.5 is exact in binary floating point, so the float survives the wire and the JSON
        // comparison without rounding.
        p.resourceInfos.Add(new BuildInfo { uID = 1, isUnlock = true, level = 4, ID = 9, LocIndex = 2, energy = Energy(5), startUpgradeTimestamp = 1.5f });
        p.motherShipInfos.Add(ship);
        p.mailInfos.Add(new MailInfo { uID = 11, sender = "s", subject = "hi", isNew = true, time = "t", mailContent = new MailContent { type = MailType.Report, message = "m", reportInfo = report } });
        p.warshipTeamInfos.Add(team);
        // The same team object goes into two lists; it is written as two separate copies, and the
        // decoded player holds two equal objects.
        p.enemyTeamInfos.Add(team);
        p.friendInfos.Add(new FriendInfo { uID = 4, name = "f", level = 9, isBlack = true });
        // The false entry checks that a zero value inside a repeated field is still written and
        // read back as an element.
        p.isBuyVipPack.Add(true);
        p.isBuyVipPack.Add(false);
        return p;
    }

    [Fact]
    public void SyncPlayerInfoRoundTripsThroughBothModels()
    {
        var sync = new SyncPlayerInfo { playerID = 42, playerInfo = Player() };
        sync.syncFields.Add("level");
        RoundTrip(sync);
    }

    [Fact]
    public void ChatMotherShipGuildAndRewardMessagesRoundTripThroughBothModels()
    {
        RoundTrip(new MessageInfo
        {
            type = MessageType.MSG_CHAT_TYPE_GUILD,
            sender = new ChaterInfo { name = "s", level = 3 },
            recipient = new ChaterInfo { name = "r" },
            messageContent = new MessageContent { contentType = MessageContentType.MSG_CONTENT_TYPE_BATTLE_REPORT, msg = "x", reportInfo = new ReportInfo { attacker = "a" } },
        });
        RoundTrip(new MotherShipEquipSkillRep { isSuccess = true, motherShipEquipInfo = new MotherShipEquipInfo { ID = 1, level = 2 }, motherShipSkillInfo = new MotherShipSkillInfo { ID = 3, isUnlocked = true } });
        RoundTrip(new MotherShipEquipSkillReq { ID = 1, uID = 2, motherShipuID = 3 });
        // Empty nested messages must be written and read back the same way by both models.
        RoundTrip(new NoInGuildRep { isSuccess = true, guildInfoList = new GuildInfoList(), guildInviteList = new GuildInviteList() });
        RoundTrip(new GetRewardReq { day = 31 });
    }

    [Fact]
    public void UnknownEnumWireValueThrowsOnRead()
    {
        var pms = new ProtoModelSerializer();
        // field 1 (type), varint 7: MailType and MessageType declare no 7
        Assert.Throws<ProtoException>(() => De<MailContent>(pms, new byte[] { 0x08, 0x07 }));
        Assert.Throws<ProtoException>(() => De<MessageInfo>(pms, new byte[] { 0x08, 0x07 }));
    }
}
