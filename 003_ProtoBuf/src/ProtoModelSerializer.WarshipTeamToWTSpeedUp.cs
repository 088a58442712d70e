/*
 * Converts a set of game message types to and from the protobuf wire format through hand-written
 * Read and Write overloads on a protobuf-net TypeModel. Each Write first rejects any subclass of
 * the exact type. It then writes non-default scalar fields as varints and nested messages as
 * length-delimited sub-items bracketed by StartSubItem/EndSubItem tokens, and finishes with
 * extension data. Each Read loops over field headers until the reader returns 0, creates its
 * target lazily and registers it with NoteObject, dispatches on the field number, and keeps
 * unknown fields as extension data. Nested values go through the Read/Write overload chosen by
 * their static type, and GetKeyImpl maps a Type to its entry in knownTypes.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

public sealed partial class ProtoModelSerializer : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Merges the fields of the current message into obj, or into a new WarshipTeamInfo when obj is
	/// null, and returns the result. value2 sits outside the loop, so every field 8 that arrives
	/// reuses it, and each one overwrites status, so the last one wins.
	/// </summary>
	private static pb.WarshipTeamInfo Read(pb.WarshipTeamInfo obj, ProtoReader source)
	{
		pb.WarshipTeamStatus value2 = default(pb.WarshipTeamStatus);
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the current sub-message or stream, which ends
		// the loop. Fields may come in any order or more than once, and a later scalar overwrites
		// an earlier one.
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			// A field number with no case below is stored as extension data on obj, so a later
			// Write can emit it again through AppendExtensionData. The target must exist first,
			// which is why every branch creates it before using it.
			default:
				if (obj == null)
				{
					pb.WarshipTeamInfo val = new pb.WarshipTeamInfo();
					// NoteObject registers the new instance with the reader before any of its
					// fields are read. Every creation site in these Read methods repeats this same
					// pair of steps.
					ProtoReader.NoteObject(val, source);
					obj = val;
				}
				source.AppendExtensionData(obj);
				break;
			case 1:
			{
				if (obj == null)
				{
					pb.WarshipTeamInfo val2 = new pb.WarshipTeamInfo();
					ProtoReader.NoteObject(val2, source);
					obj = val2;
				}
				long num = source.ReadInt64();
				obj.uID = num;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					pb.WarshipTeamInfo val3 = new pb.WarshipTeamInfo();
					ProtoReader.NoteObject(val3, source);
					obj = val3;
				}
				string text = source.ReadString();
				// A null string from the reader leaves the existing name as it was.
				if (text != null)
				{
					obj.name = text;
				}
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					pb.WarshipTeamInfo val4 = new pb.WarshipTeamInfo();
					ProtoReader.NoteObject(val4, source);
					obj = val4;
				}
				int num2 = source.ReadInt32();
				obj.level = num2;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					pb.WarshipTeamInfo val5 = new pb.WarshipTeamInfo();
					ProtoReader.NoteObject(val5, source);
					obj = val5;
				}
				// The current point is handed to the nested Read so that it can merge into it. The
				// token limits that read to field 4's length prefix, and EndSubItem must be called
				// with the same token afterwards.
				pb.Point subItem = obj.point;
				SubItemToken token = ProtoReader.StartSubItem(source);
				pb.Point val6 = Read(subItem, source);
				ProtoReader.EndSubItem(token, source);
				pb.Point val7 = val6;
				// Only a non-null result replaces the stored point.
				if (val7 != null)
				{
					obj.point = val7;
				}
				break;
			}
			case 5:
			{
				if (obj == null)
				{
					pb.WarshipTeamInfo val8 = new pb.WarshipTeamInfo();
					ProtoReader.NoteObject(val8, source);
					obj = val8;
				}
				int num3 = source.ReadInt32();
				obj.leftTime = num3;
				break;
			}
			case 6:
			{
				if (obj == null)
				{
					pb.WarshipTeamInfo val9 = new pb.WarshipTeamInfo();
					ProtoReader.NoteObject(val9, source);
					obj = val9;
				}
				int num4 = source.ReadInt32();
				obj.totalTime = num4;
				break;
			}
			case 7:
			{
				if (obj == null)
				{
					pb.WarshipTeamInfo val10 = new pb.WarshipTeamInfo();
					ProtoReader.NoteObject(val10, source);
					obj = val10;
				}
				int num5 = source.ReadInt32();
				obj.totalSource = num5;
				break;
			}
			case 8:
			{
				if (obj == null)
				{
					pb.WarshipTeamInfo val11 = new pb.WarshipTeamInfo();
					ProtoReader.NoteObject(val11, source);
					obj = val11;
				}
				int num6 = source.ReadInt32();
				// Wire numbers map one to one: 1 MARCH, 2 GATHER, 3 INWARD, 4 END. Any other
				// number, 0 included, goes to ThrowEnumException; for example, header 0x40 (field
				// 8, varint) followed by 0x05 is rejected here.
				switch (num6)
				{
				case 1:
					value2 = pb.WarshipTeamStatus.MARCH;
					break;
				case 2:
					value2 = pb.WarshipTeamStatus.GATHER;
					break;
				case 3:
					value2 = pb.WarshipTeamStatus.INWARD;
					break;
				case 4:
					value2 = pb.WarshipTeamStatus.END;
					break;
				default:
					source.ThrowEnumException(typeof(pb.WarshipTeamStatus), num6);
					break;
				}
				obj.status = value2;
				break;
			}
			case 9:
			{
				if (obj == null)
				{
					pb.WarshipTeamInfo val12 = new pb.WarshipTeamInfo();
					ProtoReader.NoteObject(val12, source);
					obj = val12;
				}
				// Each repeated FormationInfo element is read from a null start, so every element
				// becomes a new object that is added to list.
				List<pb.FormationInfo> list = obj.formationInfos;
				if (list == null)
				{
					list = new List<pb.FormationInfo>();
				}
				// The field number (9) is saved so that TryReadFieldHeader only consumes the next
				// header when it carries that same number. Any other header is left for the outer
				// loop, and a later run of field 9 comes back through this case.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<pb.FormationInfo> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					pb.FormationInfo val13 = Read((pb.FormationInfo)null, source);
					ProtoReader.EndSubItem(token, source);
					list2.Add(val13);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
				break;
			}
			}
		}
		// With an empty message the loop never runs and the object is created here, so the caller
		// never gets null back.
		if (obj == null)
		{
			pb.WarshipTeamInfo val14 = new pb.WarshipTeamInfo();
			ProtoReader.NoteObject(val14, source);
			obj = val14;
		}
		return obj;
	}

	/// <summary>
	/// Writes a status as field 1 followed by its wire number. INWARD, for example, becomes the bytes
	/// 0x08 0x03: the header is (1 &lt;&lt; 3) | 0, then the value 3. Any value outside the four
	/// named members throws instead of writing.
	/// </summary>
	private static void Write(pb.WarshipTeamStatus obj, ProtoWriter dest)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		switch (obj)
		{
		default:
			ProtoWriter.ThrowEnumException(dest, obj);
			break;
		case pb.WarshipTeamStatus.MARCH:
			ProtoWriter.WriteInt32(1, dest);
			break;
		case pb.WarshipTeamStatus.GATHER:
			ProtoWriter.WriteInt32(2, dest);
			break;
		case pb.WarshipTeamStatus.INWARD:
			ProtoWriter.WriteInt32(3, dest);
			break;
		case pb.WarshipTeamStatus.END:
			ProtoWriter.WriteInt32(4, dest);
			break;
		}
	}

	/// <summary>
	/// Reads one varint and maps it with the same table as field 8 of WarshipTeamInfo. The incoming
	/// obj plays no part in the result, and a number outside 1 to 4 goes to ThrowEnumException.
	/// </summary>
	private static pb.WarshipTeamStatus Read(pb.WarshipTeamStatus obj, ProtoReader source)
	{
		pb.WarshipTeamStatus value = default(pb.WarshipTeamStatus);
		int num = source.ReadInt32();
		switch (num)
		{
		case 1:
			value = pb.WarshipTeamStatus.MARCH;
			break;
		case 2:
			value = pb.WarshipTeamStatus.GATHER;
			break;
		case 3:
			value = pb.WarshipTeamStatus.INWARD;
			break;
		case 4:
			value = pb.WarshipTeamStatus.END;
			break;
		default:
			source.ThrowEnumException(typeof(pb.WarshipTeamStatus), num);
			break;
		}
		return value;
	}

	/// <summary>
	/// Writes field 1 only when currIndex is nonzero and field 4 only when rewardInfo is set, so a
	/// default WeekReward adds no fields of its own. For example, currIndex 2 alone becomes 0x08
	/// 0x02.
	/// </summary>
	private static void Write(pb.WeekReward obj, ProtoWriter dest)
	{
		// An instance of any subclass is rejected through ThrowUnexpectedSubtype, because only
		// WeekReward's own fields are written below.
		if (obj.GetType() != typeof(pb.WeekReward))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pb.WeekReward), obj.GetType());
		}
		int currIndex = obj.currIndex;
		if (currIndex != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt32(currIndex, dest);
		}
		pb.RewardInfo rewardInfo = obj.rewardInfo;
		if (rewardInfo != null)
		{
			// Field 4 is length-delimited, so its header is (4 << 3) | 2 = 0x22. StartSubItem
			// opens the nested body, and EndSubItem settles its length after the nested Write has
			// finished.
			ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(rewardInfo, dest);
			Write(rewardInfo, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// Extension data is written after the known fields, so unknown fields captured by Read go
		// out again.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// Field numbers 2 and 3 have no case here, so they go to extension data like any other unknown
	/// number, while 1 and 4 match the Write side.
	/// </summary>
	private static pb.WeekReward Read(pb.WeekReward obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (obj == null)
				{
					pb.WeekReward val = new pb.WeekReward();
					ProtoReader.NoteObject(val, source);
					obj = val;
				}
				source.AppendExtensionData(obj);
				break;
			case 1:
			{
				if (obj == null)
				{
					pb.WeekReward val2 = new pb.WeekReward();
					ProtoReader.NoteObject(val2, source);
					obj = val2;
				}
				int num = source.ReadInt32();
				obj.currIndex = num;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					pb.WeekReward val3 = new pb.WeekReward();
					ProtoReader.NoteObject(val3, source);
					obj = val3;
				}
				// The existing rewardInfo is passed in so that the nested fields merge into it,
				// and a null result keeps the old value.
				pb.RewardInfo subItem = obj.rewardInfo;
				SubItemToken token = ProtoReader.StartSubItem(source);
				pb.RewardInfo val4 = Read(subItem, source);
				ProtoReader.EndSubItem(token, source);
				pb.RewardInfo val5 = val4;
				if (val5 != null)
				{
					obj.rewardInfo = val5;
				}
				break;
			}
			}
		}
		// An empty body, as Write produces for a default WeekReward with no extension data, ends
		// up here and returns a fresh instance.
		if (obj == null)
		{
			pb.WeekReward val6 = new pb.WeekReward();
			ProtoReader.NoteObject(val6, source);
			obj = val6;
		}
		return obj;
	}

	/// <summary>
	/// Writes the known fields in number order from 1 to 10, skipping zero, false and null values.
	/// point, personalReward, guildReward and log go out as length-delimited sub-items. A false
	/// isAlive writes no field 2, so reading back leaves the target's own value, which is false on
	/// a new object.
	/// </summary>
	private static void Write(pb.WorldBossInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(pb.WorldBossInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pb.WorldBossInfo), obj.GetType());
		}
		long uID = obj.uID;
		if (uID != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(uID, dest);
		}
		bool isAlive = obj.isAlive;
		if (isAlive)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			// A true flag here encodes as header 0x10 followed by 0x01.
			ProtoWriter.WriteBoolean(isAlive, dest);
		}
		int level = obj.level;
		if (level != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(level, dest);
		}
		int guardTime = obj.guardTime;
		if (guardTime != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32(guardTime, dest);
		}
		pb.Point point = obj.point;
		if (point != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(point, dest);
			Write(point, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		pb.ObjectInfo personalReward = obj.personalReward;
		if (personalReward != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(personalReward, dest);
			Write(personalReward, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
		pb.ObjectInfo guildReward = obj.guildReward;
		if (guildReward != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			SubItemToken token3 = ProtoWriter.StartSubItem(guildReward, dest);
			Write(guildReward, dest);
			ProtoWriter.EndSubItem(token3, dest);
		}
		int reliveTime = obj.reliveTime;
		if (reliveTime != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(reliveTime, dest);
		}
		int reliveTotalTime = obj.reliveTotalTime;
		if (reliveTotalTime != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(reliveTotalTime, dest);
		}
		pb.AttackedBossLog log = obj.log;
		if (log != null)
		{
			// Field 10 with wire type 2 gives header (10 << 3) | 2 = 0x52, which still fits in one
			// byte.
			ProtoWriter.WriteFieldHeader(10, WireType.String, dest);
			SubItemToken token4 = ProtoWriter.StartSubItem(log, dest);
			Write(log, dest);
			ProtoWriter.EndSubItem(token4, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// The cases mirror the Write above one to one. Each nested field merges into the value that is
	/// already stored and replaces it only when the nested Read returns non-null.
	/// </summary>
	private static pb.WorldBossInfo Read(pb.WorldBossInfo obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (obj == null)
				{
					pb.WorldBossInfo val = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val, source);
					obj = val;
				}
				source.AppendExtensionData(obj);
				break;
			case 1:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val2 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val2, source);
					obj = val2;
				}
				long num = source.ReadInt64();
				obj.uID = num;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val3 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val3, source);
					obj = val3;
				}
				bool flag = source.ReadBoolean();
				obj.isAlive = flag;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val4 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val4, source);
					obj = val4;
				}
				int num2 = source.ReadInt32();
				obj.level = num2;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val5 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val5, source);
					obj = val5;
				}
				int num3 = source.ReadInt32();
				obj.guardTime = num3;
				break;
			}
			case 5:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val6 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val6, source);
					obj = val6;
				}
				pb.Point subItem = obj.point;
				SubItemToken token = ProtoReader.StartSubItem(source);
				pb.Point val7 = Read(subItem, source);
				ProtoReader.EndSubItem(token, source);
				pb.Point val8 = val7;
				if (val8 != null)
				{
					obj.point = val8;
				}
				break;
			}
			case 6:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val9 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val9, source);
					obj = val9;
				}
				// personalReward and guildReward share a type, but each merges into its own
				// current value under its own token.
				pb.ObjectInfo subItem2 = obj.personalReward;
				SubItemToken token2 = ProtoReader.StartSubItem(source);
				pb.ObjectInfo val10 = Read(subItem2, source);
				ProtoReader.EndSubItem(token2, source);
				pb.ObjectInfo val11 = val10;
				if (val11 != null)
				{
					obj.personalReward = val11;
				}
				break;
			}
			case 7:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val12 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val12, source);
					obj = val12;
				}
				pb.ObjectInfo subItem3 = obj.guildReward;
				SubItemToken token3 = ProtoReader.StartSubItem(source);
				pb.ObjectInfo val13 = Read(subItem3, source);
				ProtoReader.EndSubItem(token3, source);
				pb.ObjectInfo val14 = val13;
				if (val14 != null)
				{
					obj.guildReward = val14;
				}
				break;
			}
			case 8:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val15 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val15, source);
					obj = val15;
				}
				int num4 = source.ReadInt32();
				obj.reliveTime = num4;
				break;
			}
			case 9:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val16 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val16, source);
					obj = val16;
				}
				int num5 = source.ReadInt32();
				obj.reliveTotalTime = num5;
				break;
			}
			case 10:
			{
				if (obj == null)
				{
					pb.WorldBossInfo val17 = new pb.WorldBossInfo();
					ProtoReader.NoteObject(val17, source);
					obj = val17;
				}
				pb.AttackedBossLog subItem4 = obj.log;
				SubItemToken token4 = ProtoReader.StartSubItem(source);
				pb.AttackedBossLog val18 = Read(subItem4, source);
				ProtoReader.EndSubItem(token4, source);
				pb.AttackedBossLog val19 = val18;
				if (val19 != null)
				{
					obj.log = val19;
				}
				break;
			}
			}
		}
		if (obj == null)
		{
			pb.WorldBossInfo val20 = new pb.WorldBossInfo();
			ProtoReader.NoteObject(val20, source);
			obj = val20;
		}
		return obj;
	}

	/// <summary>
	/// Writes uID as an int64 varint and the two flags only when true. For example, uID 7 with
	/// isAll set writes 0x08 0x07 0x18 0x01, and field 2 is left out.
	/// </summary>
	private static void Write(pb.WTRepairReq obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(pb.WTRepairReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pb.WTRepairReq), obj.GetType());
		}
		long uID = obj.uID;
		if (uID != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(uID, dest);
		}
		bool isDiamond = obj.isDiamond;
		if (isDiamond)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isDiamond, dest);
		}
		bool isAll = obj.isAll;
		if (isAll)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isAll, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// A flag that is absent from the message is not touched, so it keeps whatever the target
	/// already holds.
	/// </summary>
	private static pb.WTRepairReq Read(pb.WTRepairReq obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (obj == null)
				{
					pb.WTRepairReq val = new pb.WTRepairReq();
					ProtoReader.NoteObject(val, source);
					obj = val;
				}
				source.AppendExtensionData(obj);
				break;
			case 1:
			{
				if (obj == null)
				{
					pb.WTRepairReq val2 = new pb.WTRepairReq();
					ProtoReader.NoteObject(val2, source);
					obj = val2;
				}
				long num = source.ReadInt64();
				obj.uID = num;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					pb.WTRepairReq val3 = new pb.WTRepairReq();
					ProtoReader.NoteObject(val3, source);
					obj = val3;
				}
				bool flag = source.ReadBoolean();
				obj.isDiamond = flag;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					pb.WTRepairReq val4 = new pb.WTRepairReq();
					ProtoReader.NoteObject(val4, source);
					obj = val4;
				}
				bool flag = source.ReadBoolean();
				obj.isAll = flag;
				break;
			}
			}
		}
		if (obj == null)
		{
			pb.WTRepairReq val5 = new pb.WTRepairReq();
			ProtoReader.NoteObject(val5, source);
			obj = val5;
		}
		return obj;
	}

	/// <summary>
	/// Lists are written unpacked: each element gets its own header. Three formations give three
	/// field-4 entries, each starting 0x22, and repair entries start 0x2A. A null or empty list
	/// writes nothing.
	/// </summary>
	private static void Write(pb.WTSpeedUpOrInwardRep obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(pb.WTSpeedUpOrInwardRep))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pb.WTSpeedUpOrInwardRep), obj.GetType());
		}
		bool isSuccess = obj.isSuccess;
		if (isSuccess)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isSuccess, dest);
		}
		pb.WarshipTeamInfo warshipTeamInfo = obj.warshipTeamInfo;
		if (warshipTeamInfo != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(warshipTeamInfo, dest);
			Write(warshipTeamInfo, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		pb.MailInfo mailInfo = obj.mailInfo;
		if (mailInfo != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
			SubItemToken token2 = ProtoWriter.StartSubItem(mailInfo, dest);
			Write(mailInfo, dest);
			ProtoWriter.EndSubItem(token2, dest);
		}
		List<pb.FormationInfo> formationInfos = obj.formationInfos;
		if (formationInfos != null)
		{
			List<pb.FormationInfo> list = formationInfos;
			// Elements go out in list order, and Read appends them in the order it meets them, so
			// the order survives a round trip.
			foreach (pb.FormationInfo item in list)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
				SubItemToken token3 = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token3, dest);
			}
		}
		List<pb.WarshipRepairInfo> warshipRepairInfo = obj.warshipRepairInfo;
		if (warshipRepairInfo != null)
		{
			List<pb.WarshipRepairInfo> list2 = warshipRepairInfo;
			foreach (pb.WarshipRepairInfo item2 in list2)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
				SubItemToken token4 = ProtoWriter.StartSubItem(item2, dest);
				Write(item2, dest);
				ProtoWriter.EndSubItem(token4, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	/// <summary>
	/// The nested warshipTeamInfo goes through the WarshipTeamInfo Read above, so its status table
	/// and its own list handling apply here too.
	/// </summary>
	private static pb.WTSpeedUpOrInwardRep Read(pb.WTSpeedUpOrInwardRep obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			default:
				if (obj == null)
				{
					pb.WTSpeedUpOrInwardRep val = new pb.WTSpeedUpOrInwardRep();
					ProtoReader.NoteObject(val, source);
					obj = val;
				}
				source.AppendExtensionData(obj);
				break;
			case 1:
			{
				if (obj == null)
				{
					pb.WTSpeedUpOrInwardRep val2 = new pb.WTSpeedUpOrInwardRep();
					ProtoReader.NoteObject(val2, source);
					obj = val2;
				}
				bool flag = source.ReadBoolean();
				obj.isSuccess = flag;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					pb.WTSpeedUpOrInwardRep val3 = new pb.WTSpeedUpOrInwardRep();
					ProtoReader.NoteObject(val3, source);
					obj = val3;
				}
				pb.WarshipTeamInfo subItem = obj.warshipTeamInfo;
				SubItemToken token = ProtoReader.StartSubItem(source);
				pb.WarshipTeamInfo val4 = Read(subItem, source);
				ProtoReader.EndSubItem(token, source);
				pb.WarshipTeamInfo val5 = val4;
				if (val5 != null)
				{
					obj.warshipTeamInfo = val5;
				}
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					pb.WTSpeedUpOrInwardRep val6 = new pb.WTSpeedUpOrInwardRep();
					ProtoReader.NoteObject(val6, source);
					obj = val6;
				}
				pb.MailInfo subItem2 = obj.mailInfo;
				SubItemToken token2 = ProtoReader.StartSubItem(source);
				pb.MailInfo val7 = Read(subItem2, source);
				ProtoReader.EndSubItem(token2, source);
				pb.MailInfo val8 = val7;
				if (val8 != null)
				{
					obj.mailInfo = val8;
				}
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					pb.WTSpeedUpOrInwardRep val9 = new pb.WTSpeedUpOrInwardRep();
					ProtoReader.NoteObject(val9, source);
					obj = val9;
				}
				List<pb.FormationInfo> list = obj.formationInfos;
				if (list == null)
				{
					list = new List<pb.FormationInfo>();
				}
				// Consecutive field-4 elements are taken in one pass. If a different field comes
				// between them, the outer loop brings the later ones back to this case.
				int fieldNumber2 = source.FieldNumber;
				do
				{
					List<pb.FormationInfo> list2 = list;
					SubItemToken token = ProtoReader.StartSubItem(source);
					pb.FormationInfo val10 = Read((pb.FormationInfo)null, source);
					ProtoReader.EndSubItem(token, source);
					list2.Add(val10);
				}
				while (source.TryReadFieldHeader(fieldNumber2));
				break;
			}
			case 5:
			{
				if (obj == null)
				{
					pb.WTSpeedUpOrInwardRep val11 = new pb.WTSpeedUpOrInwardRep();
					ProtoReader.NoteObject(val11, source);
					obj = val11;
				}
				// Field 5 works the same way as field 4, with each WarshipRepairInfo element read
				// from a null start.
				List<pb.WarshipRepairInfo> list3 = obj.warshipRepairInfo;
				if (list3 == null)
				{
					list3 = new List<pb.WarshipRepairInfo>();
				}
				int fieldNumber3 = source.FieldNumber;
				do
				{
					List<pb.WarshipRepairInfo> list4 = list3;
					SubItemToken token2 = ProtoReader.StartSubItem(source);
					pb.WarshipRepairInfo val12 = Read((pb.WarshipRepairInfo)null, source);
					ProtoReader.EndSubItem(token2, source);
					list4.Add(val12);
				}
				while (source.TryReadFieldHeader(fieldNumber3));
				break;
			}
			}
		}
		if (obj == null)
		{
			pb.WTSpeedUpOrInwardRep val13 = new pb.WTSpeedUpOrInwardRep();
			ProtoReader.NoteObject(val13, source);
			obj = val13;
		}
		return obj;
	}

	/// <summary>
	/// Only uID is written, and only when it is nonzero, so uID 0 gives a body that holds nothing
	/// but extension data.
	/// </summary>
	private static void Write(pb.WTSpeedUpOrInwardReq obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(pb.WTSpeedUpOrInwardReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(pb.WTSpeedUpOrInwardReq), obj.GetType());
		}
		long uID = obj.uID;
		if (uID != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(uID, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static pb.WTSpeedUpOrInwardReq Read(pb.WTSpeedUpOrInwardReq obj, ProtoReader source)
	{
		int fieldNumber;
		while ((fieldNumber = source.ReadFieldHeader()) > 0)
		{
			// With a single known field, an if/else takes the place of the switch, and any number
			// other than 1 goes to extension data.
			if (fieldNumber != 1)
			{
				if (obj == null)
				{
					pb.WTSpeedUpOrInwardReq val = new pb.WTSpeedUpOrInwardReq();
					ProtoReader.NoteObject(val, source);
					obj = val;
				}
				source.AppendExtensionData(obj);
			}
			else
			{
				if (obj == null)
				{
					pb.WTSpeedUpOrInwardReq val2 = new pb.WTSpeedUpOrInwardReq();
					ProtoReader.NoteObject(val2, source);
					obj = val2;
				}
				long num = source.ReadInt64();
				obj.uID = num;
			}
		}
		if (obj == null)
		{
			pb.WTSpeedUpOrInwardReq val3 = new pb.WTSpeedUpOrInwardReq();
			ProtoReader.NoteObject(val3, source);
			obj = val3;
		}
		return obj;
	}

	/// <summary>
	/// Looks the type up in knownTypes and returns its stored key; a type missing from the table
	/// gets -1.
	/// </summary>
	protected override int GetKeyImpl(Type type)
	{
		int value;
		if (knownTypes.TryGetValue(type, out value))
		{
			return value;
		}
		return -1;
	}
}
