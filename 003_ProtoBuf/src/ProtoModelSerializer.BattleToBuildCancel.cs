/*
 * Reads and writes several battle, reward, buff and build-cancel messages in protobuf wire format
 * for a custom TypeModel. Each Write first rejects any subclass of its exact type, then emits
 * every non-default field with a header, wraps nested messages in StartSubItem/EndSubItem, and
 * appends stored extension data last. Each Read loops over field headers until the reader reports
 * the end. It creates the target lazily on the first field and registers it with NoteObject, and
 * sends unknown field numbers to extension data. If the input holds no fields, it still returns an
 * empty instance. Enum values map to explicit wire numbers, and any unmapped number throws in both
 * directions.
 */
using System;
using ProtoBuf;
using ProtoBuf.Serializers;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializer : TypeModel
{
	/// <summary>
	/// Fills the given BattleContentHit, or builds a new one, from the current message. Field 1 is
	/// the hit type, 2 targetID, 3 hurt and 4 shipCount. Every other field number is stored as
	/// extension data rather than skipped.
	/// </summary>
	private static global::pb.BattleContentHit Read(global::pb.BattleContentHit message, ProtoBuf.ProtoReader protoReader)
	{
		// Carries the decoded hit type between loop passes. message.type is assigned only after
		// the switch accepts the wire value, so a bad value throws before the field changes.
		global::pb.BattleContentHitType battleContentHitType = default;
		while (true)
		{
			int field = protoReader.ReadFieldHeader();
			// ReadFieldHeader returns 0 or less at the end of the current message or sub-item,
			// which is the only way out of the loop.
			if (field <= 0)
			{
				break;
			}
			int value;
			if (field == 1)
			{
				if (message == null)
				{
					global::pb.BattleContentHit created = new global::pb.BattleContentHit();
					// The new instance is registered with the reader through NoteObject before any
					// of its fields are set. The same create-and-register step is repeated in
					// every branch, because any field may be the first one to arrive.
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				// Only wire values 1, 2 and 3 map to Hit, Miss and Double. Any other value,
				// including 0, throws rather than being kept as an unknown field.
				switch (value)
				{
				case 1:
					battleContentHitType = global::pb.BattleContentHitType.Hit;
					break;
				case 2:
					battleContentHitType = global::pb.BattleContentHitType.Miss;
					break;
				case 3:
					battleContentHitType = global::pb.BattleContentHitType.Double;
					break;
				default:
					protoReader.ThrowEnumException(typeof(global::pb.BattleContentHitType), value);
					break;
				}
				// If field 1 occurs more than once, each occurrence overwrites type, so the last
				// one on the wire wins.
				message.type = battleContentHitType;
			}
			else if (field == 2)
			{
				if (message == null)
				{
					global::pb.BattleContentHit created = new global::pb.BattleContentHit();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				// Scalar fields behave the same way: a repeated occurrence replaces the earlier
				// value instead of adding to it.
				message.targetID = value;
			}
			else if (field == 3)
			{
				if (message == null)
				{
					global::pb.BattleContentHit created = new global::pb.BattleContentHit();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.hurt = value;
			}
			else if (field == 4)
			{
				if (message == null)
				{
					global::pb.BattleContentHit created = new global::pb.BattleContentHit();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.shipCount = value;
			}
			else
			{
				if (message == null)
				{
					global::pb.BattleContentHit created = new global::pb.BattleContentHit();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				// AppendExtensionData copies the unknown field into the message. The matching
				// writers re-emit such data after their known fields, so it survives a
				// read-then-write round trip.
				protoReader.AppendExtensionData(message);
			}
		}
		// Reached only when the input had no fields at all, for example a zero-length sub-item
		// with a null target. An empty BattleContentHit is returned, so callers never receive
		// null.
		if (message == null)
		{
			global::pb.BattleContentHit created = new global::pb.BattleContentHit();
			ProtoBuf.ProtoReader.NoteObject(created, protoReader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes a hit type as field 1 with varint wire type. For example, Miss produces the header
	/// byte 0x08 ((1 &lt;&lt; 3) | 0) followed by 0x02. The header goes out before the switch, so
	/// an undefined value throws after the header is already in the output.
	/// </summary>
	private static void Write(global::pb.BattleContentHitType value, ProtoBuf.ProtoWriter dest)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		switch (value)
		{
		case global::pb.BattleContentHitType.Hit:
			ProtoBuf.ProtoWriter.WriteInt32(1, dest);
			break;
		case global::pb.BattleContentHitType.Miss:
			ProtoBuf.ProtoWriter.WriteInt32(2, dest);
			break;
		case global::pb.BattleContentHitType.Double:
			ProtoBuf.ProtoWriter.WriteInt32(3, dest);
			break;
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
			break;
		}
	}

	/// <summary>
	/// Reads one bare varint with no field header, so the caller must already have consumed the
	/// header. Wire values 1, 2 and 3 become Hit, Miss and Double. Any other value, including 0,
	/// throws, so the default in result is never returned for bad input.
	/// </summary>
	private static global::pb.BattleContentHitType Read(global::pb.BattleContentHitType value, ProtoBuf.ProtoReader source)
	{
		global::pb.BattleContentHitType result = default(global::pb.BattleContentHitType);
		int raw = source.ReadInt32();
		switch (raw)
		{
		case 1:
			result = global::pb.BattleContentHitType.Hit;
			break;
		case 2:
			result = global::pb.BattleContentHitType.Miss;
			break;
		case 3:
			result = global::pb.BattleContentHitType.Double;
			break;
		default:
			source.ThrowEnumException(typeof(global::pb.BattleContentHitType), raw);
			break;
		}
		return result;
	}

    /// <summary>
    /// Wrapper for BattleContentPlayerType as field 1. Only Player (1) and Monster (2) are valid;
    /// anything else throws after the header is written.
    /// </summary>
    private static void Write(global::pb.BattleContentPlayerType value, ProtoBuf.ProtoWriter dest)
    {
        // The header is written unconditionally, even though the value may still be rejected in
        // the switch below. Monster, for example, comes out as 0x08 0x02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
        case global::pb.BattleContentPlayerType.Player:
            ProtoBuf.ProtoWriter.WriteInt32(1, dest);
            break;
        case global::pb.BattleContentPlayerType.Monster:
            ProtoBuf.ProtoWriter.WriteInt32(2, dest);
            break;
        default:
            ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
            break;
        }
    }
    
    /// <summary>
    /// Reads one bare varint. 1 gives Player and 2 gives Monster; every other value, including 0,
    /// throws.
    /// </summary>
    private static global::pb.BattleContentPlayerType Read(global::pb.BattleContentPlayerType value, ProtoBuf.ProtoReader source)
    {
        global::pb.BattleContentPlayerType result = default(global::pb.BattleContentPlayerType);
        int raw = source.ReadInt32();
        switch (raw)
        {
        case 1:
            result = global::pb.BattleContentPlayerType.Player;
            break;
        case 2:
            result = global::pb.BattleContentPlayerType.Monster;
            break;
        default:
            source.ThrowEnumException(typeof(global::pb.BattleContentPlayerType), raw);
            break;
        }
        return result;
    }
    

	/// <summary>
	/// Writes only non-default fields: 0, false, null, "" and Player are omitted, so a reader
	/// cannot tell them apart from absent fields. An instance of a subclass throws instead of being
	/// written as its base type.
	/// </summary>
	private static void Write(global::pb.BattleContentTeam team, ProtoBuf.ProtoWriter protoWriter)
	{
		if (team.GetType() != typeof(global::pb.BattleContentTeam))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BattleContentTeam), team.GetType());
		}
		// Fields are written in ascending number order, 1 through 7, and extension data follows
		// them.
		int iD = team.ID;
		if (iD != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(iD, protoWriter);
		}
		global::pb.BattleContentPlayerType playerType = team.playerType;
		// Player counts as the default and is never written. A reader that sees no field 2 leaves
		// playerType at whatever the target object already holds. Any value other than Player or
		// Monster throws after the field header has been written.
		if (playerType != global::pb.BattleContentPlayerType.Player)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
			// Given the check above, only Monster, written as 2, or an undefined value reaches
			// this switch.
			switch (playerType)
			{
			case global::pb.BattleContentPlayerType.Player:
				ProtoBuf.ProtoWriter.WriteInt32(1, protoWriter);
				break;
			case global::pb.BattleContentPlayerType.Monster:
				ProtoBuf.ProtoWriter.WriteInt32(2, protoWriter);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(protoWriter, playerType);
				break;
			}
		}
		long playerID = team.playerID;
		if (playerID != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
			// playerID is written as a plain 64-bit varint without zigzag encoding. A negative
			// value therefore takes the full ten bytes, while a small positive value such as 300
			// takes two (0xAC 0x02).
			ProtoBuf.ProtoWriter.WriteInt64(playerID, protoWriter);
		}
		string name = team.name;
		if (name != null && name != "")
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, protoWriter);
			ProtoBuf.ProtoWriter.WriteString(name, protoWriter);
		}
		System.Collections.Generic.List<int> bufIDlist = team.BufIDlist;
		if (bufIDlist != null)
		{
			// Each element gets its own field-5 header, so the list is written unpacked. An empty
			// or null list writes nothing, and [3, 7] produces 0x28 0x03 0x28 0x07.
			System.Collections.Generic.List<int> list = bufIDlist;
			for (int i = 0; i < list.Count; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteInt32(list[i], protoWriter);
			}
		}
		bool isWin = team.isWin;
		if (isWin)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, protoWriter);
			// WriteBoolean is only reached when the flag is true, so the value byte written here
			// is always 1. The same holds for isMale below.
			ProtoBuf.ProtoWriter.WriteBoolean(isWin, protoWriter);
		}
		bool isMale = team.isMale;
		if (isMale)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteBoolean(isMale, protoWriter);
		}
		// Unknown fields captured earlier by the reader's AppendExtensionData are written after
		// all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(team, protoWriter);
	}

	/// <summary>
	/// Fills the given BattleContentTeam, or creates one, from fields 1 to 7, using the same lazy
	/// creation and non-null result as the other readers. Fields absent from the input leave the
	/// target's current values untouched, which matters when a pre-filled object is passed in.
	/// </summary>
	private static global::pb.BattleContentTeam Read(global::pb.BattleContentTeam message, ProtoBuf.ProtoReader protoReader)
	{
		// Holds the decoded player type between passes. message.playerType changes only after the
		// switch has accepted wire value 1 or 2.
		global::pb.BattleContentPlayerType battleContentPlayerType = default;
		while (true)
		{
			int field = protoReader.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			int intValue;
			if (field == 1)
			{
				if (message == null)
				{
					global::pb.BattleContentTeam created = new global::pb.BattleContentTeam();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				intValue = protoReader.ReadInt32();
				message.ID = intValue;
			}
			else if (field == 2)
			{
				if (message == null)
				{
					global::pb.BattleContentTeam created = new global::pb.BattleContentTeam();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				intValue = protoReader.ReadInt32();
				switch (intValue)
				{
				case 1:
					battleContentPlayerType = global::pb.BattleContentPlayerType.Player;
					break;
				case 2:
					battleContentPlayerType = global::pb.BattleContentPlayerType.Monster;
					break;
				default:
					protoReader.ThrowEnumException(typeof(global::pb.BattleContentPlayerType), intValue);
					break;
				}
				message.playerType = battleContentPlayerType;
			}
			else
			{
				// The nested else chain is the same dispatch on field, in another shape: 3 is
				// playerID, 4 name, 5 the buff list, 6 isWin, 7 isMale, and anything else goes to
				// extension data.
				long longValue;
				if (field == 3)
				{
					if (message == null)
					{
						global::pb.BattleContentTeam created = new global::pb.BattleContentTeam();
						ProtoBuf.ProtoReader.NoteObject(created, protoReader);
						message = created;
					}
					longValue = protoReader.ReadInt64();
					message.playerID = longValue;
				}
				else
				{
					string text;
					if (field == 4)
					{
						if (message == null)
						{
							global::pb.BattleContentTeam created = new global::pb.BattleContentTeam();
							ProtoBuf.ProtoReader.NoteObject(created, protoReader);
							message = created;
						}
						text = protoReader.ReadString();
						// A null string from the reader leaves name as it was. An empty string is
						// stored.
						if (text != null)
						{
							message.name = text;
						}
					}
					else
					{
						System.Collections.Generic.List<int> value;
						if (field == 5)
						{
							if (message == null)
							{
								global::pb.BattleContentTeam created = new global::pb.BattleContentTeam();
								ProtoBuf.ProtoReader.NoteObject(created, protoReader);
								message = created;
							}
							value = message.BufIDlist;
							if (value == null)
							{
								value = new System.Collections.Generic.List<int>();
							}
							// Field 5 accepts both encodings. A varint wire type means unpacked
							// elements, each with its own header. A String wire type means a
							// single length-delimited packed block.
							if (protoReader.WireType != ProtoBuf.WireType.String)
							{
								int fieldNumber = protoReader.FieldNumber;
								do
								{
									// The first value is read before TryReadFieldHeader, because
									// the reader is already positioned on the value that follows
									// the header it just consumed. The loop then keeps going while
									// the next header has the same field number.
									value.Add(protoReader.ReadInt32());
								}
								while (protoReader.TryReadFieldHeader(fieldNumber));
							}
							else
							{
								ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
								// HasSubValue turns false once the packed block's length is used
								// up. A block of length 2 holding 0x03 0x07, for example, adds 3
								// and then 7.
								while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, protoReader))
								{
									value.Add(protoReader.ReadInt32());
								}
								ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
							}
						}
						else
						{
							bool flag;
							if (field == 6)
							{
								if (message == null)
								{
									global::pb.BattleContentTeam created = new global::pb.BattleContentTeam();
									ProtoBuf.ProtoReader.NoteObject(created, protoReader);
									message = created;
								}
								flag = protoReader.ReadBoolean();
								message.isWin = flag;
							}
							else if (field == 7)
							{
								if (message == null)
								{
									global::pb.BattleContentTeam created = new global::pb.BattleContentTeam();
									ProtoBuf.ProtoReader.NoteObject(created, protoReader);
									message = created;
								}
								flag = protoReader.ReadBoolean();
								message.isMale = flag;
							}
							else
							{
								if (message == null)
								{
									global::pb.BattleContentTeam created = new global::pb.BattleContentTeam();
									ProtoBuf.ProtoReader.NoteObject(created, protoReader);
									message = created;
								}
								protoReader.AppendExtensionData(message);
							}
						}
					}
				}
			}
		}
		if (message == null)
		{
			global::pb.BattleContentTeam created = new global::pb.BattleContentTeam();
			ProtoBuf.ProtoReader.NoteObject(created, protoReader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes a BattleReward in field order 1 to 11, leaving out zero scalars and null references.
	/// energy and point are length-delimited sub-messages, each warShipInfos entry is its own
	/// field-9 sub-message, and itemID is written as unpacked varints under field 8.
	/// </summary>
	private static void Write(global::pb.BattleReward message, ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::pb.BattleReward))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BattleReward), message.GetType());
		}
		int starLevel = message.starLevel;
		if (starLevel != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(starLevel, protoWriter);
		}
		int exp = message.exp;
		if (exp != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(exp, protoWriter);
		}
		int gold = message.gold;
		if (gold != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(gold, protoWriter);
		}
		int reputation = message.reputation;
		if (reputation != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(reputation, protoWriter);
		}
		int medal = message.medal;
		if (medal != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(medal, protoWriter);
		}
		int techPoint = message.techPoint;
		if (techPoint != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(techPoint, protoWriter);
		}
		global::pb.Energy energy = message.energy;
		if (energy != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, protoWriter);
			// StartSubItem and EndSubItem bracket the nested write so the writer can supply the
			// length prefix for field 7. Every StartSubItem must be closed by EndSubItem with its
			// own token.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(energy, protoWriter);
			Write(energy, protoWriter);
			ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		System.Collections.Generic.List<int> itemID = message.itemID;
		if (itemID != null)
		{
			System.Collections.Generic.List<int> list = itemID;
			for (int i = 0; i < list.Count; i++)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, protoWriter);
				ProtoBuf.ProtoWriter.WriteInt32(list[i], protoWriter);
			}
		}
		System.Collections.Generic.List<global::pb.WarShipInfo> warShipInfos = message.warShipInfos;
		if (warShipInfos != null)
		{
			System.Collections.Generic.List<global::pb.WarShipInfo> shipList = warShipInfos;
			for (int i = 0; i < shipList.Count; i++)
			{
				global::pb.WarShipInfo shipInfo = shipList[i];
				// Each ship is written as a separate field-9 record, not as one block, so a list
				// of three ships produces three field-9 headers.
				ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.String, protoWriter);
				ProtoBuf.SubItemToken shipToken = ProtoBuf.ProtoWriter.StartSubItem(shipInfo, protoWriter);
				Write(shipInfo, protoWriter);
				ProtoBuf.ProtoWriter.EndSubItem(shipToken, protoWriter);
			}
		}
		global::pb.Point point = message.point;
		if (point != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, protoWriter);
			ProtoBuf.SubItemToken pointToken = ProtoBuf.ProtoWriter.StartSubItem(point, protoWriter);
			Write(point, protoWriter);
			ProtoBuf.ProtoWriter.EndSubItem(pointToken, protoWriter);
		}
		int time = message.time;
		if (time != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(time, protoWriter);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}

	/// <summary>
	/// Fills or creates a BattleReward from fields 1 to 11. As in the other readers, fields missing
	/// from the input keep the target's current values.
	/// </summary>
	private static global::pb.BattleReward Read(global::pb.BattleReward message, ProtoBuf.ProtoReader protoReader)
	{
		while (true)
		{
			int field = protoReader.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			int value;
			if (field == 1)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.starLevel = value;
			}
			else if (field == 2)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.exp = value;
			}
			else if (field == 3)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.gold = value;
			}
			else if (field == 4)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.reputation = value;
			}
			else if (field == 5)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.medal = value;
			}
			else if (field == 6)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.techPoint = value;
			}
			else if (field == 7)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				// The current energy is passed as the target of the nested Read. The result is
				// stored only when it is non-null, so a null result never clears an existing
				// value.
				global::pb.Energy existingEnergy = message.energy;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
				global::pb.Energy readEnergy = Read(existingEnergy, protoReader);
				ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
				global::pb.Energy energy = readEnergy;
				if (energy != null)
				{
					message.energy = energy;
				}
			}
			else if (field == 8)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				System.Collections.Generic.List<int> itemList = message.itemID;
				if (itemList == null)
				{
					itemList = new System.Collections.Generic.List<int>();
				}
				// Handles field 8 in the same two ways as the team buff list: unpacked varints
				// under repeated field-8 headers, or one packed length-delimited block.
				if (protoReader.WireType != ProtoBuf.WireType.String)
				{
					int fieldNumber = protoReader.FieldNumber;
					do
					{
						itemList.Add(protoReader.ReadInt32());
					}
					while (protoReader.TryReadFieldHeader(fieldNumber));
				}
				else
				{
					ProtoBuf.SubItemToken packedToken = ProtoBuf.ProtoReader.StartSubItem(protoReader);
					while (ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, protoReader))
					{
						itemList.Add(protoReader.ReadInt32());
					}
					ProtoBuf.ProtoReader.EndSubItem(packedToken, protoReader);
				}
			}
			else if (field == 9)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				System.Collections.Generic.List<global::pb.WarShipInfo> shipList = message.warShipInfos;
				if (shipList == null)
				{
					shipList = new System.Collections.Generic.List<global::pb.WarShipInfo>();
				}
				// Each field-9 record is its own sub-message. The do-while keeps consuming
				// consecutive field-9 headers, so a run of ships is read in one pass. Read
				// receives null every time, so no existing list entry is used as the target.
				int shipFieldNumber = protoReader.FieldNumber;
				do
				{
					System.Collections.Generic.List<global::pb.WarShipInfo> targetList = shipList;
					ProtoBuf.SubItemToken shipToken = ProtoBuf.ProtoReader.StartSubItem(protoReader);
					global::pb.WarShipInfo shipInfo = Read((global::pb.WarShipInfo)null, protoReader);
					ProtoBuf.ProtoReader.EndSubItem(shipToken, protoReader);
					targetList.Add(shipInfo);
				}
				while (protoReader.TryReadFieldHeader(shipFieldNumber));
			}
			else if (field == 10)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				global::pb.Point existingPoint = message.point;
				ProtoBuf.SubItemToken pointToken = ProtoBuf.ProtoReader.StartSubItem(protoReader);
				global::pb.Point readPoint = Read(existingPoint, protoReader);
				ProtoBuf.ProtoReader.EndSubItem(pointToken, protoReader);
				global::pb.Point point = readPoint;
				if (point != null)
				{
					message.point = point;
				}
			}
			else if (field != 11)
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				protoReader.AppendExtensionData(message);
			}
			else
			{
				if (message == null)
				{
					global::pb.BattleReward created = new global::pb.BattleReward();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.time = value;
			}
		}
		if (message == null)
		{
			global::pb.BattleReward created = new global::pb.BattleReward();
			ProtoBuf.ProtoReader.NoteObject(created, protoReader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Buff uses only field numbers 7 to 11, from addHP through addTough, and writes each one only
	/// when it is non-zero.
	/// </summary>
	private static void Write(global::pb.Buff message, ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::pb.Buff))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.Buff), message.GetType());
		}
		int addHP = message.addHP;
		if (addHP != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(addHP, protoWriter);
		}
		int addHit = message.addHit;
		if (addHit != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(addHit, protoWriter);
		}
		int addCrit = message.addCrit;
		if (addCrit != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(addCrit, protoWriter);
		}
		int addDodge = message.addDodge;
		if (addDodge != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(addDodge, protoWriter);
		}
		int addTough = message.addTough;
		if (addTough != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(addTough, protoWriter);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}

	/// <summary>
	/// Mirrors the Buff writer: fields 7 to 11 set addHP, addHit, addCrit, addDodge and addTough.
	/// Every other number, including 1 to 6, is kept as extension data.
	/// </summary>
	private static global::pb.Buff Read(global::pb.Buff message, ProtoBuf.ProtoReader protoReader)
	{
		while (true)
		{
			int field = protoReader.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			int value;
			if (field == 7)
			{
				if (message == null)
				{
					global::pb.Buff created = new global::pb.Buff();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.addHP = value;
			}
			else if (field == 8)
			{
				if (message == null)
				{
					global::pb.Buff created = new global::pb.Buff();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.addHit = value;
			}
			else if (field == 9)
			{
				if (message == null)
				{
					global::pb.Buff created = new global::pb.Buff();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.addCrit = value;
			}
			else if (field == 10)
			{
				if (message == null)
				{
					global::pb.Buff created = new global::pb.Buff();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.addDodge = value;
			}
			else if (field == 11)
			{
				if (message == null)
				{
					global::pb.Buff created = new global::pb.Buff();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.addTough = value;
			}
			else
			{
				if (message == null)
				{
					global::pb.Buff created = new global::pb.Buff();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				protoReader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			global::pb.Buff created = new global::pb.Buff();
			ProtoBuf.ProtoReader.NoteObject(created, protoReader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// For ID 5, leftTime 0 and totalTime 30, the output is 0x08 0x05 0x18 0x1E. leftTime is left
	/// out because it is 0, and field 3's header is (3 &lt;&lt; 3) | 0 = 0x18.
	/// </summary>
	private static void Write(global::pb.BuffInfo message, ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::pb.BuffInfo))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BuffInfo), message.GetType());
		}
		int iD = message.ID;
		if (iD != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(iD, protoWriter);
		}
		int leftTime = message.leftTime;
		if (leftTime != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(leftTime, protoWriter);
		}
		int totalTime = message.totalTime;
		if (totalTime != 0)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt32(totalTime, protoWriter);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}

	/// <summary>
	/// Reading those example bytes back sets ID to 5 and totalTime to 30. leftTime keeps whatever
	/// the target already held, because no field 2 arrives.
	/// </summary>
	private static global::pb.BuffInfo Read(global::pb.BuffInfo message, ProtoBuf.ProtoReader protoReader)
	{
		while (true)
		{
			int field = protoReader.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			int value;
			if (field == 1)
			{
				if (message == null)
				{
					global::pb.BuffInfo created = new global::pb.BuffInfo();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.ID = value;
			}
			else if (field == 2)
			{
				if (message == null)
				{
					global::pb.BuffInfo created = new global::pb.BuffInfo();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.leftTime = value;
			}
			else if (field == 3)
			{
				if (message == null)
				{
					global::pb.BuffInfo created = new global::pb.BuffInfo();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				value = protoReader.ReadInt32();
				message.totalTime = value;
			}
			else
			{
				if (message == null)
				{
					global::pb.BuffInfo created = new global::pb.BuffInfo();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				protoReader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			global::pb.BuffInfo created = new global::pb.BuffInfo();
			ProtoBuf.ProtoReader.NoteObject(created, protoReader);
			message = created;
		}
		return message;
	}

	private static void Write(global::pb.BuildCancelRep message, ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::pb.BuildCancelRep))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BuildCancelRep), message.GetType());
		}
		// A false isSuccess is never written, so a reader can only infer false from the field
		// being absent.
		bool isSuccess = message.isSuccess;
		if (isSuccess)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteBoolean(isSuccess, protoWriter);
		}
		global::pb.BuildInfo buildInfo = message.buildInfo;
		if (buildInfo != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, protoWriter);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(buildInfo, protoWriter);
			Write(buildInfo, protoWriter);
			ProtoBuf.ProtoWriter.EndSubItem(token, protoWriter);
		}
		long producID = message.producID;
		if (producID != 0L)
		{
			// Field 22's header is (22 << 3) | 0 = 176, which needs two varint bytes, 0xB0 0x01.
			// Fields 1 to 15 fit in one.
			ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt64(producID, protoWriter);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}

	/// <summary>
	/// Reads fields 1, 2 and 22 into a BuildCancelRep. buildInfo is read with the current buildInfo
	/// as the nested target and is stored only when the result is non-null.
	/// </summary>
	private static global::pb.BuildCancelRep Read(global::pb.BuildCancelRep message, ProtoBuf.ProtoReader protoReader)
	{
		while (true)
		{
			int field = protoReader.ReadFieldHeader();
			if (field <= 0)
			{
				break;
			}
			if (field == 1)
			{
				if (message == null)
				{
					global::pb.BuildCancelRep created = new global::pb.BuildCancelRep();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				bool isSuccess = protoReader.ReadBoolean();
				message.isSuccess = isSuccess;
			}
			else if (field == 2)
			{
				if (message == null)
				{
					global::pb.BuildCancelRep created = new global::pb.BuildCancelRep();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				// Passing the existing buildInfo means a second field-2 record is read into
				// whatever the first one produced, rather than into a freshly chosen object at
				// this level.
				global::pb.BuildInfo existingInfo = message.buildInfo;
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(protoReader);
				global::pb.BuildInfo readInfo = Read(existingInfo, protoReader);
				ProtoBuf.ProtoReader.EndSubItem(token, protoReader);
				global::pb.BuildInfo buildInfo = readInfo;
				if (buildInfo != null)
				{
					message.buildInfo = buildInfo;
				}
			}
			else if (field == 22)
			{
				if (message == null)
				{
					global::pb.BuildCancelRep created = new global::pb.BuildCancelRep();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				long producID = protoReader.ReadInt64();
				message.producID = producID;
			}
			else
			{
				if (message == null)
				{
					global::pb.BuildCancelRep created = new global::pb.BuildCancelRep();
					ProtoBuf.ProtoReader.NoteObject(created, protoReader);
					message = created;
				}
				protoReader.AppendExtensionData(message);
			}
		}
		if (message == null)
		{
			global::pb.BuildCancelRep created = new global::pb.BuildCancelRep();
			ProtoBuf.ProtoReader.NoteObject(created, protoReader);
			message = created;
		}
		return message;
	}

	/// <summary>
	/// Writes only uID, as field 1 with a 64-bit varint, and only when it is non-zero; extension
	/// data follows. A request whose uID is 0 and that holds no extension data serializes to zero
	/// bytes.
	/// </summary>
	private static void Write(global::pb.BuildCancelReq message, ProtoBuf.ProtoWriter protoWriter)
	{
		if (message.GetType() != typeof(global::pb.BuildCancelReq))
		{
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BuildCancelReq), message.GetType());
		}
		long uID = message.uID;
		if (uID != 0L)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, protoWriter);
			ProtoBuf.ProtoWriter.WriteInt64(uID, protoWriter);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(message, protoWriter);
	}
}
