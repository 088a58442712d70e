/*
 * Converts a set of game message types to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, with one static Write and Read pair per type. Writers emit fields
 * in ascending field-number order, skip values that are zero, false, null or empty, and finish by
 * appending any unknown fields kept on the object. Readers loop over field headers, create the
 * target object only when they first need it, fill members as fields arrive, and store unknown
 * fields as extension data so they survive a read-then-write round trip. Nested messages travel as
 * length-delimited sub-items, and each nested Read runs between StartSubItem and EndSubItem. Enums
 * pass through explicit switch tables in both directions.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializer : TypeModel
{
	/// <summary>
	/// Writes a PlayerRecord as up to seven fields. A record whose members are all default produces
	/// no field bytes except any stored extension data. For example, rank 5 and name "Ann" give a
	/// field 1 varint followed by a field 3 length-prefixed string, and fields 2 and 4 to 7 are
	/// left out.
	/// </summary>
	private static void Write(global::pb.PlayerRecord obj, ProtoWriter writer)
	{
		// Only the exact type is accepted. A subclass instance fails here before any byte is
		// written, because the field layout below covers only PlayerRecord's own members.
		if(((object)(obj)).GetType() != typeof(global::pb.PlayerRecord))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.PlayerRecord), ((object)(obj)).GetType());
		// A zero value is left off the wire. The reader then never sees field 1 and keeps whatever
		// rank the constructor set, so zero and "unset" can't be told apart after a round trip.
		int num = obj.rank;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		int num2 = obj.rankValue;
		if(num2 != 0)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(num2, writer);
		}
		// Null and empty strings are both skipped, so a reader cannot tell them apart. Either way
		// the name keeps its constructed value.
		string str = obj.name;
		if(str != null && str != "")
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(str, writer);
		}
		// Only true is written, so false matches an absent field 4.
		bool flag = obj.isMale;
		if(flag)
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(flag, writer);
		}
		int num3 = obj.level;
		if(num3 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(num3, writer);
		}
		int num4 = obj.vipLevel;
		if(num4 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(num4, writer);
		}
		string str2 = obj.union;
		if(str2 != null && str2 != "")
		{
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(str2, writer);
		}
		// Re-emits fields that an earlier Read stored with reader.AppendExtensionData. These are
		// fields this layout does not know, and keeping them means a newer sender's data is not
		// dropped when the object is written again.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads into obj when the caller passes one, so it merges into an existing record. It creates
	/// a new PlayerRecord when obj is null. Fields overwrite members in wire order, so a repeated
	/// field number leaves the last value.
	/// </summary>
	private static global::pb.PlayerRecord Read(global::pb.PlayerRecord obj, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop.
		// Any positive value is a field number to dispatch.
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field) {
			case 1:
				// The object is created on the first field that arrives rather than up front, and
				// NoteObject registers it with the reader before its members are filled. Each case
				// repeats this guard because any field number can come first.
				if(obj == null)
				{
					global::pb.PlayerRecord localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerRecord(), reader);
					obj = localObj;
				}
				int num;
				obj.rank = num = reader.ReadInt32();
				break;
			case 2:
				if(obj == null)
				{
					global::pb.PlayerRecord localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerRecord(), reader);
					obj = localObj;
				}
				obj.rankValue = num = reader.ReadInt32();
				break;
			case 3:
				if(obj == null)
				{
					global::pb.PlayerRecord localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerRecord(), reader);
					obj = localObj;
				}
				string str;
				// A null result leaves the existing name in place instead of clearing it.
				if((str = reader.ReadString()) != null)
					obj.name = str;
				break;
			case 4:
				if(obj == null)
				{
					global::pb.PlayerRecord localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerRecord(), reader);
					obj = localObj;
				}
				bool flag;
				obj.isMale = flag = reader.ReadBoolean();
				break;
			case 5:
				if(obj == null)
				{
					global::pb.PlayerRecord localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerRecord(), reader);
					obj = localObj;
				}
				obj.level = num = reader.ReadInt32();
				break;
			case 6:
				if(obj == null)
				{
					global::pb.PlayerRecord localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerRecord(), reader);
					obj = localObj;
				}
				obj.vipLevel = num = reader.ReadInt32();
				break;
			case 7:
				if(obj == null)
				{
					global::pb.PlayerRecord localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerRecord(), reader);
					obj = localObj;
				}
				string union;
				if((union = reader.ReadString()) != null)
					obj.union = union;
				break;
			// Unknown field numbers are not skipped. They are copied into the object's extension
			// data, which Write later emits through ProtoWriter.AppendExtensionData.
			default:
				if(obj == null)
				{
					global::pb.PlayerRecord localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerRecord(), reader);
					obj = localObj;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		// An empty message, with no fields at all, still returns a fresh, registered PlayerRecord
		// rather than null, unless the caller supplied obj.
		if(obj == null)
		{
			global::pb.PlayerRecord localObj;
			ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerRecord(), reader);
			obj = localObj;
		}
		return obj;
	}

	/// <summary>
	/// Writes a PlayerSkillInfo with ID as field 1, uID as a 64-bit varint in field 2 and level as
	/// field 3. Each is omitted when zero.
	/// </summary>
	private static void Write(global::pb.PlayerSkillInfo obj, ProtoWriter writer)
	{
		if(((object)(obj)).GetType() != typeof(global::pb.PlayerSkillInfo))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.PlayerSkillInfo), ((object)(obj)).GetType());
		int iD = obj.ID;
		if(iD != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(iD, writer);
		}
		// Written with WriteInt64 and read back with ReadInt64 in field 2. Both sides must keep
		// the 64-bit width for large ids to survive.
		long uID = obj.uID;
		if(uID != 0)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt64(uID, writer);
		}
		int num = obj.level;
		if(num != 0)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(num, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Same lazy-create and merge pattern as the other readers. This Read is also what
	/// PlayerUpdateRep calls for its nested skillInfo, and it gets the current skillInfo so that
	/// fields merge into it.
	/// </summary>
	private static global::pb.PlayerSkillInfo Read(global::pb.PlayerSkillInfo obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field) {
			case 1:
				if(obj == null)
				{
					global::pb.PlayerSkillInfo localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerSkillInfo(), reader);
					obj = localObj;
				}
				int num;
				obj.ID = num = reader.ReadInt32();
				break;
			case 2:
				if(obj == null)
				{
					global::pb.PlayerSkillInfo localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerSkillInfo(), reader);
					obj = localObj;
				}
				long uID;
				obj.uID = uID = reader.ReadInt64();
				break;
			case 3:
				if(obj == null)
				{
					global::pb.PlayerSkillInfo localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerSkillInfo(), reader);
					obj = localObj;
				}
				obj.level = num = reader.ReadInt32();
				break;
			default:
				if(obj == null)
				{
					global::pb.PlayerSkillInfo localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerSkillInfo(), reader);
					obj = localObj;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null)
		{
			global::pb.PlayerSkillInfo localObj;
			ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerSkillInfo(), reader);
			obj = localObj;
		}
		return obj;
	}

	/// <summary>
	/// Writes a PlayerUpdateRep. Field 2 is a nested PlayerSkillInfo, and the other five fields are
	/// scalars that are omitted when false or zero.
	/// </summary>
	private static void Write(global::pb.PlayerUpdateRep obj, ProtoWriter writer)
	{
		if(((object)(obj)).GetType() != typeof(global::pb.PlayerUpdateRep))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.PlayerUpdateRep), ((object)(obj)).GetType());
		bool flag = obj.isSuccess;
		if(flag)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(flag, writer);
		}
		// A null skillInfo writes nothing. A non-null one is always written, even when all its
		// members are zero, and then shows up as an empty length-prefixed field 2.
		global::pb.PlayerSkillInfo skillInfo = obj.skillInfo;
		if(skillInfo != null)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			// StartSubItem and EndSubItem bracket the nested Write so the writer can fill in the
			// length prefix of field 2. The token from StartSubItem must be passed to the matching
			// EndSubItem, so the three calls must stay in this order.
			ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(skillInfo, writer);
			Write(skillInfo, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int badge = obj.badge;
		if(badge != 0)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(badge, writer);
		}
		int governingLevel = obj.governingLevel;
		if(governingLevel != 0)
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(governingLevel, writer);
		}
		int governingBook = obj.governingBook;
		if(governingBook != 0)
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(governingBook, writer);
		}
		int otherTroops = obj.otherTroops;
		if(otherTroops != 0)
		{
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(otherTroops, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a PlayerUpdateRep field by field. For field 2 it hands the nested bytes to the
	/// PlayerSkillInfo reader and keeps the rest of the object intact.
	/// </summary>
	private static global::pb.PlayerUpdateRep Read(global::pb.PlayerUpdateRep obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field) {
			case 1:
				if(obj == null)
				{
					global::pb.PlayerUpdateRep localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateRep(), reader);
					obj = localObj;
				}
				bool flag;
				obj.isSuccess = flag = reader.ReadBoolean();
				break;
			case 2:
				if(obj == null)
				{
					global::pb.PlayerUpdateRep localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateRep(), reader);
					obj = localObj;
				}
				// Passing the existing skillInfo makes a second field 2 merge into the same
				// object. For example, one occurrence carrying ID 7 and a later one carrying only
				// level 3 yield ID 7 and level 3.
				global::pb.PlayerSkillInfo skillInfo = obj.skillInfo;
				var subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var obj2 = Read(skillInfo, reader);
				ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
				global::pb.PlayerSkillInfo obj3 = obj2;
				// The nested Read returns a non-null object even for an empty sub-message, so this
				// assignment happens whenever field 2 is present.
				if(obj3 != null)
					obj.skillInfo = obj3;
				break;
			case 3:
				if(obj == null)
				{
					global::pb.PlayerUpdateRep localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateRep(), reader);
					obj = localObj;
				}
				int num;
				obj.badge = num = reader.ReadInt32();
				break;
			case 4:
				if(obj == null)
				{
					global::pb.PlayerUpdateRep localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateRep(), reader);
					obj = localObj;
				}
				obj.governingLevel = num = reader.ReadInt32();
				break;
			case 5:
				if(obj == null)
				{
					global::pb.PlayerUpdateRep localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateRep(), reader);
					obj = localObj;
				}
				obj.governingBook = num = reader.ReadInt32();
				break;
			case 6:
				if(obj == null)
				{
					global::pb.PlayerUpdateRep localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateRep(), reader);
					obj = localObj;
				}
				obj.otherTroops = num = reader.ReadInt32();
				break;
			default:
				if(obj == null)
				{
					global::pb.PlayerUpdateRep localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateRep(), reader);
					obj = localObj;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null)
		{
			global::pb.PlayerUpdateRep localObj;
			ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateRep(), reader);
			obj = localObj;
		}
		return obj;
	}

	/// <summary>
	/// Writes a PlayerUpdateReq as two optional fields: ID as a 32-bit varint and uID as a 64-bit
	/// varint.
	/// </summary>
	private static void Write(global::pb.PlayerUpdateReq obj, ProtoWriter writer)
	{
		if(((object)(obj)).GetType() != typeof(global::pb.PlayerUpdateReq))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.PlayerUpdateReq), ((object)(obj)).GetType());
		int iD = obj.ID;
		if(iD != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(iD, writer);
		}
		long uID = obj.uID;
		if(uID != 0)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt64(uID, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a PlayerUpdateReq. Fields 1 and 2 go to ID and uID, and any other field number is kept
	/// as extension data.
	/// </summary>
	private static global::pb.PlayerUpdateReq Read(global::pb.PlayerUpdateReq obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field) {
			case 1:
				if(obj == null)
				{
					global::pb.PlayerUpdateReq localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateReq(), reader);
					obj = localObj;
				}
				int num;
				obj.ID = num = reader.ReadInt32();
				break;
			case 2:
				if(obj == null)
				{
					global::pb.PlayerUpdateReq localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateReq(), reader);
					obj = localObj;
				}
				long uID;
				obj.uID = uID = reader.ReadInt64();
				break;
			default:
				if(obj == null)
				{
					global::pb.PlayerUpdateReq localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateReq(), reader);
					obj = localObj;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null)
		{
			global::pb.PlayerUpdateReq localObj;
			ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.PlayerUpdateReq(), reader);
			obj = localObj;
		}
		return obj;
	}

	/// <summary>
	/// Writes a Point as x in field 1 and y in field 2. The origin (0, 0) produces no field bytes,
	/// and the reader then keeps the constructor's coordinates.
	/// </summary>
	private static void Write(global::pb.Point obj, ProtoWriter writer)
	{
		if(((object)(obj)).GetType() != typeof(global::pb.Point))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.Point), ((object)(obj)).GetType());
		int x = obj.x;
		if(x != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(x, writer);
		}
		int y = obj.y;
		if(y != 0)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(y, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a Point. This is also the reader for a nested point sub-item, where the loop ends at
	/// the sub-item boundary instead of the end of the stream.
	/// </summary>
	private static global::pb.Point Read(global::pb.Point obj, ProtoReader reader)
	{
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field) {
			case 1:
				if(obj == null)
				{
					global::pb.Point localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.Point(), reader);
					obj = localObj;
				}
				int num;
				obj.x = num = reader.ReadInt32();
				break;
			case 2:
				if(obj == null)
				{
					global::pb.Point localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.Point(), reader);
					obj = localObj;
				}
				obj.y = num = reader.ReadInt32();
				break;
			default:
				if(obj == null)
				{
					global::pb.Point localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.Point(), reader);
					obj = localObj;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null)
		{
			global::pb.Point localObj;
			ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.Point(), reader);
			obj = localObj;
		}
		return obj;
	}

	/// <summary>
	/// Writes a Production. The two 64-bit amounts are omitted when zero, and the resource type is
	/// mapped through the switch noted below.
	/// </summary>
	private static void Write(global::pb.Production obj, ProtoWriter writer)
	{
		if(((object)(obj)).GetType() != typeof(global::pb.Production))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.Production), ((object)(obj)).GetType());
		// Kept as long on both sides, so values beyond the Int32 range round-trip.
		long producHour = obj.producHour;
		if(producHour != 0)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt64(producHour, writer);
		}
		long capacityLimit = obj.capacityLimit;
		if(capacityLimit != 0)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt64(capacityLimit, writer);
		}
		global::pb.ResourceType type = obj.type;
		// GOLD is treated as the default and never written, so a reader keeps the
		// constructor's value. The wire numbers are fixed by this switch (SILICATE 2, CRYSTAL 3, URANIUM 4),
		// not by the members' numeric values in C#.
		if(type != global::pb.ResourceType.GOLD)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			switch(type) {
			default:
				ProtoWriter.ThrowEnumException(writer, type);
				break;
			case global::pb.ResourceType.GOLD:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case global::pb.ResourceType.SILICATE:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case global::pb.ResourceType.CRYSTAL:
				ProtoWriter.WriteInt32(3, writer);
				break;
			case global::pb.ResourceType.URANIUM:
				ProtoWriter.WriteInt32(4, writer);
				break;
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a Production. Field 3 is translated from wire numbers 1 to 4 back into ResourceType
	/// members.
	/// </summary>
	private static global::pb.Production Read(global::pb.Production obj, ProtoReader reader)
	{
		// Declared outside the loop and assigned only inside the field 3 case. If field 3 appears
		// more than once, the last mapped value wins.
		global::pb.ResourceType tmp38 = default(global::pb.ResourceType);
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field) {
			case 1:
				if(obj == null)
				{
					global::pb.Production localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.Production(), reader);
					obj = localObj;
				}
				long producHour;
				obj.producHour = producHour = reader.ReadInt64();
				break;
			case 2:
				if(obj == null)
				{
					global::pb.Production localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.Production(), reader);
					obj = localObj;
				}
				long num;
				obj.capacityLimit = num = reader.ReadInt64();
				break;
			case 3:
				if(obj == null)
				{
					global::pb.Production localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.Production(), reader);
					obj = localObj;
				}
				// Wire value 2 becomes SILICATE and 4 becomes URANIUM. Any number outside 1 to 4,
				// including 0, goes to ThrowEnumException instead of being stored.
				int enumValue = reader.ReadInt32();
				switch(enumValue) {
				default:
					reader.ThrowEnumException(typeof(global::pb.ResourceType), enumValue);
					break;
				case 1:
					tmp38 = global::pb.ResourceType.GOLD;
					break;
				case 2:
					tmp38 = global::pb.ResourceType.SILICATE;
					break;
				case 3:
					tmp38 = global::pb.ResourceType.CRYSTAL;
					break;
				case 4:
					tmp38 = global::pb.ResourceType.URANIUM;
					break;
				}
				obj.type = tmp38;
				break;
			default:
				if(obj == null)
				{
					global::pb.Production localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.Production(), reader);
					obj = localObj;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null)
		{
			global::pb.Production localObj;
			ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.Production(), reader);
			obj = localObj;
		}
		return obj;
	}

	/// <summary>
	/// Writes a RankInfo: the rank type in field 1, the caller's own record as a nested field 2,
	/// and each entry of top20Recods as its own field 3.
	/// </summary>
	private static void Write(global::pb.RankInfo obj, ProtoWriter writer)
	{
		if(((object)(obj)).GetType() != typeof(global::pb.RankInfo))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.RankInfo), ((object)(obj)).GetType());
		global::pb.RankType type = obj.type;
		// COMBAT_POWER_TYPE is skipped like a zero. On the wire LEVEL_STAR_TYPE is 2 and ACHIVE_TYPE is 3, the same
		// numbers the standalone RankType writer uses.
		if(type != global::pb.RankType.COMBAT_POWER_TYPE)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
			switch(type) {
			default:
				ProtoWriter.ThrowEnumException(writer, type);
				break;
			case global::pb.RankType.COMBAT_POWER_TYPE:
				ProtoWriter.WriteInt32(1, writer);
				break;
			case global::pb.RankType.LEVEL_STAR_TYPE:
				ProtoWriter.WriteInt32(2, writer);
				break;
			case global::pb.RankType.ACHIVE_TYPE:
				ProtoWriter.WriteInt32(3, writer);
				break;
			}
		}
		global::pb.PlayerRecord myRecord = obj.myRecord;
		if(myRecord != null)
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(myRecord, writer);
			Write(myRecord, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// A null list writes nothing, and so does an empty one. Neither produces a field 3, so the
		// reader sees both cases the same way.
		List<global::pb.PlayerRecord> top20Recods = obj.top20Recods;
		if(top20Recods != null)
		{
			foreach(var i in top20Recods)
			{
				// The repeated field is not packed. Each record gets its own field 3 header and
				// length prefix, so 20 records mean 20 separate sub-items.
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(i, writer);
				Write(i, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads a RankInfo. Field 1 is mapped back to RankType, field 2 merges into myRecord, and
	/// field 3 collects PlayerRecord entries.
	/// </summary>
	private static global::pb.RankInfo Read(global::pb.RankInfo obj, ProtoReader reader)
	{
		// Holds the mapped enum between reads. Wire 1 maps to COMBAT_POWER_TYPE, 2 to
		// LEVEL_STAR_TYPE and 3 to ACHIVE_TYPE, and other values go to ThrowEnumException.
		global::pb.RankType tmp40 = default(global::pb.RankType);
		int field;
		while((field = reader.ReadFieldHeader()) > 0)
		{
			switch(field) {
			case 1:
				if(obj == null)
				{
					global::pb.RankInfo localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.RankInfo(), reader);
					obj = localObj;
				}
				int enumValue = reader.ReadInt32();
				switch(enumValue) {
				default:
					reader.ThrowEnumException(typeof(global::pb.RankType), enumValue);
					break;
				case 1:
					tmp40 = global::pb.RankType.COMBAT_POWER_TYPE;
					break;
				case 2:
					tmp40 = global::pb.RankType.LEVEL_STAR_TYPE;
					break;
				case 3:
					tmp40 = global::pb.RankType.ACHIVE_TYPE;
					break;
				}
				obj.type = tmp40;
				break;
			case 2:
				if(obj == null)
				{
					global::pb.RankInfo localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.RankInfo(), reader);
					obj = localObj;
				}
				// As with skillInfo, the existing myRecord is passed in so that repeated field 2
				// occurrences merge into one record.
				global::pb.PlayerRecord myRecord = obj.myRecord;
				var subItemToken = ProtoBuf.ProtoReader.StartSubItem(reader);
				var obj2 = Read(myRecord, reader);
				ProtoBuf.ProtoReader.EndSubItem(subItemToken, reader);
				global::pb.PlayerRecord obj3 = obj2;
				if(obj3 != null)
					obj.myRecord = obj3;
				break;
			case 3:
				if(obj == null)
				{
					global::pb.RankInfo localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.RankInfo(), reader);
					obj = localObj;
				}
				// New entries are added after whatever the list taken from obj.top20Recods already
				// holds, so reading into an existing RankInfo appends rather than replaces.
				List<global::pb.PlayerRecord> top20Recods = obj.top20Recods;
				if(top20Recods == null)
					top20Recods = new List<global::pb.PlayerRecord>();
				// Saves the current field number (3) so the loop below keeps consuming entries
				// only while the next header carries the same number.
				int arrayItemField = reader.FieldNumber;
				do
				{
					global::pb.PlayerRecord item;
					var token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
					// Each entry is read with null as the target, so every element becomes a new
					// PlayerRecord instead of merging into an earlier one.
					var obj4 = Read((global::pb.PlayerRecord)null, reader);
					ProtoBuf.ProtoReader.EndSubItem(token4, reader);
					item = obj4;
					top20Recods.Add(item);
				}
				while(reader.TryReadFieldHeader(arrayItemField));
				break;
			default:
				if(obj == null)
				{
					global::pb.RankInfo localObj;
					ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.RankInfo(), reader);
					obj = localObj;
				}
				reader.AppendExtensionData(obj);
				break;
			}
		}
		if(obj == null)
		{
			global::pb.RankInfo localObj;
			ProtoBuf.ProtoReader.NoteObject(localObj = new global::pb.RankInfo(), reader);
			obj = localObj;
		}
		return obj;
	}

	/// <summary>
	/// Writes a bare RankType value under field number 1. Unlike the field inside RankInfo,
	/// COMBAT_POWER_TYPE is not skipped here and is written as 1.
	/// </summary>
	private static void Write(global::pb.RankType obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		switch(obj) {
		default:
			ProtoWriter.ThrowEnumException(writer, obj);
			break;
		case global::pb.RankType.COMBAT_POWER_TYPE:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case global::pb.RankType.LEVEL_STAR_TYPE:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case global::pb.RankType.ACHIVE_TYPE:
			ProtoWriter.WriteInt32(3, writer);
			break;
		}
	}

	/// <summary>
	/// Ignores the obj argument and reads one Int32 without reading a field header itself, so it
	/// decodes the value for whichever header the reader last consumed.
	/// </summary>
	private static global::pb.RankType Read(global::pb.RankType obj, ProtoReader reader)
	{
		global::pb.RankType tmp36 = default(global::pb.RankType);
		int enumValue = reader.ReadInt32();
		switch(enumValue) {
		default:
			reader.ThrowEnumException(typeof(global::pb.RankType), enumValue);
			break;
		case 1:
			tmp36 = global::pb.RankType.COMBAT_POWER_TYPE;
			break;
		case 2:
			tmp36 = global::pb.RankType.LEVEL_STAR_TYPE;
			break;
		case 3:
			tmp36 = global::pb.RankType.ACHIVE_TYPE;
			break;
		}
		// Returns the enum's default only when enumValue matched no case and ThrowEnumException
		// returned. Wire 1 to 3 return their mapped members.
		return tmp36;
	}

	/// <summary>
	/// Writes a ReportInfo with ten fields. Two strings, a level, a win flag and exp are scalars,
	/// while point, energy and battleContent are single nested messages. dropItems and lostWarships
	/// are repeated nested ObjectInfo entries.
	/// </summary>
	private static void Write(global::pb.ReportInfo obj, ProtoWriter writer)
	{
		if(((object)(obj)).GetType() != typeof(global::pb.ReportInfo))
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.ReportInfo), ((object)(obj)).GetType());
		string attacker = obj.attacker;
		// Fields 1 and 2 are skipped when null or empty, so an empty name on either side is
		// indistinguishable from a missing one on read.
		if(attacker != null && attacker != "")
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(attacker, writer);
		}
		string victim = obj.victim;
		if(victim != null && victim != "")
		{
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(victim, writer);
		}
		int level = obj.level;
		if(level != 0)
		{
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		global::pb.Point point = obj.point;
		if(point != null)
		{
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(point, writer);
			Write(point, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		bool isWin = obj.isWin;
		if(isWin)
		{
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isWin, writer);
		}
		// Each ObjectInfo in dropItems goes out as a separate field 6 sub-item in list order. A
		// null list writes no field 6 at all.
		List<global::pb.ObjectInfo> dropItems = obj.dropItems;
		if(dropItems != null)
		{
			foreach(var i in dropItems)
			{
				ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(i, writer);
				Write(i, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		// Energy is nested like point: header, StartSubItem, the Energy overload of Write, then
		// EndSubItem with the same token.
		global::pb.Energy energy = obj.energy;
		if(energy != null)
		{
			ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(energy, writer);
			Write(energy, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		int exp = obj.exp;
		if(exp != 0)
		{
			ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(exp, writer);
		}
		// lostWarships uses the same per-item layout as dropItems but under field 9, so the two
		// lists stay separate on the wire even though both hold ObjectInfo.
		List<global::pb.ObjectInfo> lostWarships = obj.lostWarships;
		if(lostWarships != null)
		{
			foreach(var i in lostWarships)
			{
				ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(i, writer);
				Write(i, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		global::pb.BattleContent battleContent = obj.battleContent;
		if(battleContent != null)
		{
			ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(battleContent, writer);
			Write(battleContent, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		// Appended last, after field 10. Any unknown fields this ReportInfo picked up on a
		// previous read therefore follow the known fields.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
