/*
 * Serializes a pb.PlayerInfo message into protobuf wire format through protobuf-net's ProtoWriter,
 * as one part of the partial ProtoModelSerializer type model. The single Write method goes through
 * the properties in rising field-number order. For each scalar that differs from its default it
 * writes a field header and then the value. Each nested message is wrapped in a
 * StartSubItem/EndSubItem pair around a call to the Write overload for that type in this class.
 * Repeated fields become one header and one record per element, and extension data kept on the
 * instance is appended last. All state lives in the writer; the method keeps none between calls.
 */
using System;
using System.Collections.Generic;
using System.Reflection.Emit;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
using pb;

public sealed partial class ProtoModelSerializer : TypeModel
{
    /// <summary>
    /// Expects a writer already placed where this message's body belongs. Nothing here writes a
    /// header or length for the PlayerInfo itself, so a caller nesting one must wrap this call in
    /// its own field header and sub-item pair, as this method does for its children. The output is
    /// the fields that are present, written one after another, so its size depends only on which
    /// fields are non-default and how large they are.
    /// </summary>
    static private void Write(PlayerInfo value1, ProtoWriter writer)
    {
        // If value1 is null, value is null too and the GetType() call below throws
        // NullReferenceException, so callers must pass an instance.
        pb.PlayerInfo value = value1 as pb.PlayerInfo;
        // Only an exact PlayerInfo is accepted. An instance of a derived type is rejected through
        // TypeModel.ThrowUnexpectedSubtype before this method writes any byte, because the fields
        // of the derived type would not be written here.
        if(value.GetType() != typeof(PlayerInfo))
        	TypeModel.ThrowUnexpectedSubtype(typeof(PlayerInfo), value.GetType());
        // Bools are written only when true, so false and an unset value look the same on the wire.
        // With isMale true, the output starts with key (1 << 3) | 0 = 0x08 and value 0x01, which
        // is two bytes.
        bool val1 = value.isMale;
        if (val1) 
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val1, writer);
        }
        // Int32 fields are plain varints and are skipped at zero. A level of 300 becomes key 0x10
        // followed by 0xAC 0x02. A negative value is sign-extended to 64 bits under protobuf's
        // int32 rule, so it takes ten bytes after the key.
        int val2 = value.level;
        if (val2 != 0) 
        {
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val2, writer);
        }
        int val3 = value.vipLevel;
        if (val3 != 0) 
        {
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val3, writer);
        }
        String val4 = value.RoleName;
        // Both null and the empty string are skipped, so a reader cannot tell them apart by
        // whether the field is present. Otherwise the key is (4 << 3) | 2 = 0x22, then the UTF-8
        // byte length as a varint, then the bytes; "abc" gives 0x22 0x03 followed by three bytes.
        if (val4 != null && val4 != "") 
        {
            ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
            ProtoWriter.WriteString(val4, writer);
        }
        // WriteInt64 also writes a varint. A value of 5,000,000,000 needs 33 bits, so it takes 5
        // varint bytes after the key (5 << 3) = 0x28.
        long val5 = value.exp;
        if (val5 != (long)0) 
        {
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val5, writer);
        }
        long val6 = value.expLimit;
        if (val6 != (long)0) 
        {
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val6, writer);
        }
        int val7 = value.combatPower;
        if (val7 != 0) 
        {
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val7, writer);
        }
        long val8 = value.power;
        if (val8 != (long)0) 
        {
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val8, writer);
        }
        long val9 = value.powerLimit;
        if (val9 != (long)0) 
        {
            ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val9, writer);
        }
        int val10 = value.vipExp;
        if (val10 != 0) 
        {
            ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val10, writer);
        }
        int val11 = value.vipExpLimit;
        if (val11 != 0) 
        {
            ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val11, writer);
        }
        int val12 = value.governingLevel;
        if (val12 != 0) 
        {
            ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val12, writer);
        }
        int val13 = value.reputation;
        if (val13 != 0) 
        {
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val13, writer);
        }
        int val14 = value.limitReputation;
        if (val14 != 0) 
        {
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val14, writer);
        }
        int val15 = value.reputationLevel;
        if (val15 != 0) 
        {
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val15, writer);
        }
        // From field 16 onward every key takes two varint bytes, because 16 << 3 = 128 no longer
        // fits in seven bits. The key for diamond is therefore 0x80 0x01.
        int val16 = value.diamond;
        if (val16 != 0) 
        {
            ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val16, writer);
        }
        // Only a reference that is an Energy reaches the nested writer. A null skips field 17
        // entirely.
        Energy val17 = value.energy as Energy;
        if(val17 != null)
        {
            // Nested messages use wire type String, which is length-delimited. The key for field
            // 17 is (17 << 3) | 2 = 138, encoded as 0x8A 0x01.
            ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
            // StartSubItem opens a length-delimited block whose length is known only once the
            // nested body is done. The returned token links this opening to the EndSubItem call
            // below, and each token is closed exactly once.
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val17, writer);
            // The overload is chosen at compile time from the static type of val17. The Energy
            // body goes between the two sub-item calls and carries no header of its own.
            ProtoModelSerializer.Write(val17, writer);
            // Closing the block settles the length prefix for everything written since
            // StartSubItem. If the nested Write throws, this line is not reached and the block
            // stays open.
            ProtoWriter.EndSubItem(token1, writer);
        }
        // Repeated message fields are written unpacked. A null list and an empty list both write
        // nothing, so the two cannot be told apart on the wire. Each element gets its own key, so
        // three skills produce three separate field-18 records in list order.
        List<PlayerSkillInfo> val18 = value.playerSkillInfo;
        if(val18 != null)
        {
        	// Elements are written in the list's enumeration order. Changing the list during this
        	// loop makes the foreach throw InvalidOperationException.
        	foreach (PlayerSkillInfo oo in val18)
	            {
                ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
	            }
        }
        // buildInfos (19) and resourceInfos (28) both use the BuildInfo writer. Only the field
        // number keeps them apart, so swapping the numbers would move entries from one list to the
        // other when read back.
        List<BuildInfo> val19 = value.buildInfos;
        if(val19 != null)
        {
        	foreach (BuildInfo oo in val19)
            {
                ProtoWriter.WriteFieldHeader(19, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        // warShipsAll (20) and warShipsIsHave (21) hold the same element type. A ship object held
        // in both lists is serialized twice, once under each number.
        List<WarShipInfo> val20 = value.warShipsAll;
        if(val20 != null)
        {
        	foreach (WarShipInfo oo in val20)
            {
                ProtoWriter.WriteFieldHeader(20, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        List<WarShipInfo> val21 = value.warShipsIsHave;
        if (val21 != null)
        {
	        foreach (WarShipInfo oo in val21)
		            {
                ProtoWriter.WriteFieldHeader(21, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        // InProdutionWarship is written from three properties: warshipInProduc (22),
        // warshipInUpdate (40) and warshipInProduc2 (54). Each is skipped on its own when null.
        InProdutionWarship val22 = value.warshipInProduc as InProdutionWarship;
        if(val22 != null)
        {
            ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val22, writer);
            ProtoModelSerializer.Write(val22, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        List<MotherShipInfo> val23 = value.motherShipInfos;
        if(val23 != null)
        {
	        foreach (MotherShipInfo oo in val23)
	            {
                ProtoWriter.WriteFieldHeader(23, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        // PlayerID comes after several nested blocks. Every field carries its own key, so a
        // protobuf reader does not depend on this position. The rising order keeps the output in
        // canonical field order.
        long val24 = value.PlayerID;
        if (val24 != (long)0) 
        {
            ProtoWriter.WriteFieldHeader(24, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val24, writer);
        }
        int val25 = value.leadTroops;
        if (val25 != 0) 
        {
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val25, writer);
        }
        List<pb.LevelBuf> val26 = value.levelBufs;
        if(val26 != null)
        {
        	foreach (pb.LevelBuf oo in val26)
	            {
                ProtoWriter.WriteFieldHeader(26, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        List<Card> val27 = value.cards;
        if(val27 != null)
        {
        	foreach (Card oo in val27)
	            {
                ProtoWriter.WriteFieldHeader(27, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        List<BuildInfo> val28 = value.resourceInfos;
        if(val28 != null)
        {
	        foreach (BuildInfo oo in val28)
	            {
                ProtoWriter.WriteFieldHeader(28, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        InProdutionTech val29 = value.techInProduc as InProdutionTech;
        if(val29 != null)
        {
            ProtoWriter.WriteFieldHeader(29, WireType.String, writer);
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val29, writer);
            ProtoModelSerializer.Write(val29, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        // itemsAll (30), itemsInBackpack (32) and itemsInShop (33) share the ItemInfo writer and
        // differ only by field number.
        List<ItemInfo> val30 = value.itemsAll;
        if(val30 != null)
        {
	        foreach (ItemInfo oo in val30)
		            {
                ProtoWriter.WriteFieldHeader(30, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        InProdutionItem val31 = value.itemInProduc as InProdutionItem;
        if(val31 != null)
        {
            ProtoWriter.WriteFieldHeader(31, WireType.String, writer);
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val31, writer);
            ProtoModelSerializer.Write(val31, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        List<ItemInfo> val32 = value.itemsInBackpack;
        if(val32 != null)
        {
	        foreach (ItemInfo oo in val32)
		            {
                ProtoWriter.WriteFieldHeader(32, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        List<ItemInfo> val33 = value.itemsInShop;
        if(val33 != null)
        {
	        foreach (ItemInfo oo in val33)
		            {
                ProtoWriter.WriteFieldHeader(33, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        List<FormationInfo> val34 = value.formationInfo;
        if(val34 != null)
        {
	        foreach (FormationInfo oo in val34)
	            {
                ProtoWriter.WriteFieldHeader(34, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        List<MailInfo> val35 = value.mailInfos;
        if(val35 != null)
        {
	        foreach (MailInfo oo in val35)
		            {
                ProtoWriter.WriteFieldHeader(35, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        List<WarshipTeamInfo> val36 = value.warshipTeamInfos;
        if(val36 != null)
        {
	        foreach (WarshipTeamInfo oo in val36)
	            {
                ProtoWriter.WriteFieldHeader(36, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        List<WarshipRepairInfo> val37 = value.warshipRepairInfo;
        if(val37 != null)
        {
	        foreach (WarshipRepairInfo oo in val37)
		            {
                ProtoWriter.WriteFieldHeader(37, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        List<CollectInfo> val38 = value.collectInfos;
        if(val38 != null)
        {
	        foreach (CollectInfo oo in val38)
		            {
                ProtoWriter.WriteFieldHeader(38, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        Point val39 = value.currentPoint as Point;
        if(val39 != null)
        {
            ProtoWriter.WriteFieldHeader(39, WireType.String, writer);
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val39, writer);
            ProtoModelSerializer.Write(val39, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        InProdutionWarship val40 = value.warshipInUpdate as InProdutionWarship;
        if(val40 != null)
        {
            ProtoWriter.WriteFieldHeader(40, WireType.String, writer);
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val40, writer);
            ProtoModelSerializer.Write(val40, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        int val41 = value.nowPlayerGuideID;
        if (val41 != 0) 
        {
            ProtoWriter.WriteFieldHeader(41, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val41, writer);
        }
        // Like isMale, this flag is written only when true. Its key is 42 << 3 = 336, encoded as
        // 0xD0 0x02, so a true value costs three bytes.
        bool val42 = value.isBuyDailyReputation;
        if (val42) 
        {
            ProtoWriter.WriteFieldHeader(42, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val42, writer);
        }
        int val43 = value.otherTroops;
        if (val43 != 0) 
        {
            ProtoWriter.WriteFieldHeader(43, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val43, writer);
        }
        int val44 = value.achievement;
        if (val44 != 0) 
        {
            ProtoWriter.WriteFieldHeader(44, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val44, writer);
        }
        int val45 = value.achievementLimit;
        if (val45 != 0) 
        {
            ProtoWriter.WriteFieldHeader(45, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val45, writer);
        }
        long val46 = value.dailyTaskuID;
        if (val46 != (long)0) 
        {
            ProtoWriter.WriteFieldHeader(46, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val46, writer);
        }
        int val47 = value.nextFreshTime;
        if (val47 != 0) 
        {
            ProtoWriter.WriteFieldHeader(47, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val47, writer);
        }
        int val48 = value.isFinishedDailyTaskCount;
        if (val48 != 0) 
        {
            ProtoWriter.WriteFieldHeader(48, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val48, writer);
        }
        List<RankInfo> val49 = value.rankInfos;
        if(val49 != null)
        {
	        foreach (RankInfo oo in val49)
		            {
                ProtoWriter.WriteFieldHeader(49, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        int val50 = value.technologyPoint;
        if (val50 != 0) 
        {
            ProtoWriter.WriteFieldHeader(50, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val50, writer);
        }
        List<Production> val51 = value.productions;
        if(val51 != null)
        {
	        foreach (Production oo in val51)
		            {
                ProtoWriter.WriteFieldHeader(51, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        // As with every scalar here, zero means absent. A protectProduc of zero and one never set
        // produce identical output.
        long val52 = value.protectProduc;
        if (val52 != (long)0) 
        {
            ProtoWriter.WriteFieldHeader(52, WireType.Variant, writer);
            ProtoWriter.WriteInt64(val52, writer);
        }
        List<BuffInfo> val53 = value.buffInfos;
        if(val53 != null)
        {
	        foreach (BuffInfo oo in val53)
		            {
                ProtoWriter.WriteFieldHeader(53, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        InProdutionWarship val54 = value.warshipInProduc2 as InProdutionWarship;
        if(val54 != null)
        {
            ProtoWriter.WriteFieldHeader(54, WireType.String, writer);
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val54, writer);
            ProtoModelSerializer.Write(val54, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        int val55 = value.buyPowerCount;
        if (val55 != 0) 
        {
            ProtoWriter.WriteFieldHeader(55, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val55, writer);
        }
        int val56 = value.baseBuildCount;
        if (val56 != 0) 
        {
            ProtoWriter.WriteFieldHeader(56, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val56, writer);
        }
        int val57 = value.otherBuildCount;
        if (val57 != 0) 
        {
            ProtoWriter.WriteFieldHeader(57, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val57, writer);
        }
        int val58 = value.rechargeDiamond;
        if (val58 != 0) 
        {
            ProtoWriter.WriteFieldHeader(58, WireType.Variant, writer);
            ProtoWriter.WriteInt32(val58, writer);
        }
        // recharges is read without an as cast, but the same rule applies: null skips the field,
        // and anything else is length-delimited. This method writes no field 59, so the numbers go
        // from 58 straight to 60.
        RewardInfo val60 = value.recharges;
        if(val60 != null)
        {
            ProtoWriter.WriteFieldHeader(60, WireType.String, writer);
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val60, writer);
            ProtoModelSerializer.Write(val60, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        // Each friend becomes its own field-61 record. Its key is (61 << 3) | 2 = 490, encoded as
        // 0xEA 0x03.
        List<FriendInfo> val61 = value.friendInfos;
        if(val61 != null)
        {
	        foreach (FriendInfo oo in val61)
	            {
                ProtoWriter.WriteFieldHeader(61, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }
        bool val62 = value.isInGuild;
        if (val62) 
        {
            ProtoWriter.WriteFieldHeader(62, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val62, writer);
        }
        // enemyTeamInfos shares the WarshipTeamInfo writer with warshipTeamInfos (field 36) and is
        // told apart by field 63.
        List<WarshipTeamInfo> val63 = value.enemyTeamInfos;
        if(val63 != null)
        {
        	foreach (WarshipTeamInfo oo in val63)
	            {
                ProtoWriter.WriteFieldHeader(63, WireType.String, writer);
                SubItemToken token2
                     = ProtoWriter.StartSubItem(oo, writer);
                ProtoModelSerializer.Write(oo, writer);
                ProtoWriter.EndSubItem(token2, writer);
            }
        }

        // isProtected follows the single-bool rule. When true it writes key 64 << 3 = 512, encoded
        // as 0x80 0x04, and then 0x01.
        bool val64 = value.isProtected;
        if (val64) 
        {
            ProtoWriter.WriteFieldHeader(64, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(val64, writer);
        }
        // isBuyVipPack is written unpacked, with one header before every element. Unlike the
        // single bools above, false elements are written too, so list length and positions survive
        // a round trip. The header for field 65 is (65 << 3) | 0 = 520, encoded as 0x88 0x04. Each
        // element therefore costs 3 bytes, and [true, false, true] takes 9 bytes.
        List<bool> val65 = value.isBuyVipPack;
        if(val65 != null)
        {
	        foreach (Boolean val in val65)
	        {
                ProtoWriter.WriteFieldHeader(65, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(val, writer);
	        }
        }
        // weekRewards (66) and dailyReward (67) are the last known fields. Their blocks close
        // before the extension data is appended, so every sub-item opened in this method is closed
        // by the time it returns normally.
        WeekReward val66 = value.weekRewards;
        if(val66 != null)
        {
            ProtoWriter.WriteFieldHeader(66, WireType.String, writer);
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val66, writer);
            ProtoModelSerializer.Write(val66, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        DailyReward val67 = value.dailyReward as DailyReward;
        if(val67 != null)
        {
            ProtoWriter.WriteFieldHeader(67, WireType.String, writer);
            SubItemToken token1
                 = ProtoWriter.StartSubItem(val67, writer);
            ProtoModelSerializer.Write(val67, writer);
            ProtoWriter.EndSubItem(token1, writer);
        }
        // Unknown fields that the instance kept from an earlier read, through protobuf-net's
        // extension mechanism, are written out after field 67. This lets data the model does not
        // describe survive a read-write round trip. An instance with no extension data adds
        // nothing here.
        ProtoWriter.AppendExtensionData(value, writer);
    }
}
