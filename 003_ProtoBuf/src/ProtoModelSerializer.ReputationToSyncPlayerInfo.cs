/*
 * Converts a set of message classes and enums to and from the protobuf wire format using
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each message Write rejects derived
 * subtypes and skips fields that hold their default value. It emits nested messages and list items
 * through the matching Write overload inside StartSubItem/EndSubItem, then re-emits any unknown
 * fields kept on the object. Each Read loops over field headers and creates the message on the
 * first field it sees, registering it with NoteObject. Nested and repeated message fields recurse
 * into the matching Read overload. Enum overloads translate each member to a fixed integer on the
 * wire and back, and hand any other value to ThrowEnumException.
 */
using pb;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;
public sealed partial class ProtoModelSerializer : TypeModel
{
/// <summary>
/// Writes the four fields in tag order 1 to 4, all as varints. A field is emitted only when it
/// differs from its default (false or 0), so an all-default message produces only whatever
/// extension data it carries.
/// </summary>
private static void Write(ReputationBuyRep message, ProtoWriter writer)
	{
		// Only the exact ReputationBuyRep type is accepted. A derived instance goes to
		// ThrowUnexpectedSubtype, because this method would only write the base fields and would
		// silently drop the rest.
		if (ReferenceEquals(((object)message).GetType(), typeof(ReputationBuyRep)) == false) ThrowUnexpectedSubtype(typeof(ReputationBuyRep), ((object)message).GetType());
		bool isSuccess;
		// isSuccess is written only when true. A false value leaves no bytes on the wire, and the
		// reader keeps whatever the constructed object holds.
		if ((isSuccess = message.isSuccess) == true)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isSuccess, writer);
		}
		int reputation;
		// Worked example: reputation = 150 produces tag byte 0x10 (field 2 shifted left by 3, wire
		// type 0), followed by the varint bytes 0x96 0x01. A value of 0 writes nothing.
		if ((reputation = message.reputation) != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(reputation, writer);
		}
		int limitReputation;
		if ((limitReputation = message.limitReputation) != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(limitReputation, writer);
		}
		int reputationLevel;
		if ((reputationLevel = message.reputationLevel) != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(reputationLevel, writer);
		}
		// Re-emits any unrecognised fields that a previous Read stored on the object. This keeps
		// data from a newer schema intact across a read-then-write round trip.
		ProtoWriter.AppendExtensionData((IExtensible)message, writer);
	}
/// <summary>
/// Fills the message passed in, or builds a new one if it is null. Reading stops when
/// ReadFieldHeader returns 0, which marks the end of the enclosing sub-item or stream.
/// </summary>
private static ReputationBuyRep Read(ReputationBuyRep message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						// The object is created lazily on the first field. NoteObject registers it
						// with the reader before any field is assigned, so the reader's object
						// tracking sees the same instance that is returned.
						if (message == null)
						{
							ReputationBuyRep created = new ReputationBuyRep();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						bool isSuccess;
						isSuccess = reader.ReadBoolean();
						message.isSuccess = isSuccess;
						break;
					}
				case 2:
					{
						if (message == null)
						{
							ReputationBuyRep created = new ReputationBuyRep();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						int reputation;
						reputation = reader.ReadInt32();
						message.reputation = reputation;
						break;
					}
				case 3:
					{
						if (message == null)
						{
							ReputationBuyRep created = new ReputationBuyRep();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						int limitReputation;
						limitReputation = reader.ReadInt32();
						message.limitReputation = limitReputation;
						break;
					}
				case 4:
					{
						if (message == null)
						{
							ReputationBuyRep created = new ReputationBuyRep();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						int reputationLevel;
						reputationLevel = reader.ReadInt32();
						message.reputationLevel = reputationLevel;
						break;
					}
				// Unknown field numbers are not skipped. They are stored on the message as
				// extension data, which Write later appends unchanged.
				default:
					{
						if (message == null)
						{
							ReputationBuyRep created = new ReputationBuyRep();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((IExtensible)message);
						break;
					}
			}
		}
		// When the payload is empty, no case ever ran. This fallback means the caller always
		// receives a non-null object with constructed defaults.
		if (message == null)
		{
			ReputationBuyRep created = new ReputationBuyRep();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
/// <summary>
/// Writes the single enum field 1 as a varint through a fixed member-to-integer table. Extension
/// data follows it.
/// </summary>
private static void Write(ReputationBuyReq message, ProtoWriter writer)
	{
		if (ReferenceEquals(((object)message).GetType(), typeof(ReputationBuyReq)) == false) ThrowUnexpectedSubtype(typeof(ReputationBuyReq), ((object)message).GetType());
		ReputationType type;
		// FIRST_TYPE is never written. A reader that gets no field 1 leaves type as the
		// constructed object holds it, so both sides must agree on that starting value.
		if ((type = message.type) != ReputationType.FIRST_TYPE)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// The wire numbers start at 1 in member order. SECOND_TYPE, for example, becomes tag
			// 0x08 followed by the byte 0x02.
			switch (type)
			{
				case ReputationType.FIRST_TYPE:
					{
						ProtoWriter.WriteInt32(1, writer);
						break;
					}
				case ReputationType.SECOND_TYPE:
					{
						ProtoWriter.WriteInt32(2, writer);
						break;
					}
				case ReputationType.THIRD_TYPE:
					{
						ProtoWriter.WriteInt32(3, writer);
						break;
					}
				case ReputationType.FOURTH_TYPE:
					{
						ProtoWriter.WriteInt32(4, writer);
						break;
					}
				// Any numeric value outside the four named members is passed to ThrowEnumException
				// rather than written as its raw integer.
				default:
					{
						ProtoWriter.ThrowEnumException(writer, type);
						break;
					}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)message, writer);
	}
/// <summary>
/// Reads field 1 back into the enum through the inverse of the Write table. Unknown fields are kept
/// as extension data.
/// </summary>
private static ReputationBuyReq Read(ReputationBuyReq message, ProtoReader reader)
	{
		// This local is shared by every pass of the loop. Each field 1 overwrites it before it is
		// stored, so when field 1 repeats, the last occurrence wins.
		ReputationType type = default(ReputationType);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						if (message == null)
						{
							ReputationBuyReq created = new ReputationBuyReq();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						int wireValue;
						// Maps wire 1 to 4 back onto the members. For example, a wire value of 3
						// yields THIRD_TYPE.
						switch (wireValue = reader.ReadInt32())
						{
							case 1:
								type = ReputationType.FIRST_TYPE;
								break;
							case 2:
								type = ReputationType.SECOND_TYPE;
								break;
							case 3:
								type = ReputationType.THIRD_TYPE;
								break;
							case 4:
								type = ReputationType.FOURTH_TYPE;
								break;
							// Wire values outside 1 to 4, including 0, are passed to
							// ThrowEnumException instead of being cast to the enum.
							default:
								reader.ThrowEnumException(typeof(ReputationType), wireValue);
								break;
						}
						message.type = type;
						break;
					}
				default:
					{
						if (message == null)
						{
							ReputationBuyReq created = new ReputationBuyReq();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((IExtensible)message);
						break;
					}
			}
		}
		if (message == null)
		{
			ReputationBuyReq created = new ReputationBuyReq();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
/// <summary>
/// Writes a bare ReputationType as field 1 followed by its wire number, using the same 1 to 4 table
/// as the message field.
/// </summary>
private static void Write(ReputationType value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
			case ReputationType.FIRST_TYPE:
				{
					ProtoWriter.WriteInt32(1, writer);
					break;
				}
			case ReputationType.SECOND_TYPE:
				{
					ProtoWriter.WriteInt32(2, writer);
					break;
				}
			case ReputationType.THIRD_TYPE:
				{
					ProtoWriter.WriteInt32(3, writer);
					break;
				}
			case ReputationType.FOURTH_TYPE:
				{
					ProtoWriter.WriteInt32(4, writer);
					break;
				}
			default:
				{
					ProtoWriter.ThrowEnumException(writer, value);
					break;
				}
		}
	}
/// <summary>
/// Reads only the integer, with no field header, and maps it through the 1 to 4 table. The value
/// argument plays no part in the result.
/// </summary>
private static ReputationType Read(ReputationType value, ProtoReader reader)
	{
		ReputationType type = default(ReputationType);
		int wireValue;
		switch (wireValue = reader.ReadInt32())
		{
			case 1:
				type = ReputationType.FIRST_TYPE;
				break;
			case 2:
				type = ReputationType.SECOND_TYPE;
				break;
			case 3:
				type = ReputationType.THIRD_TYPE;
				break;
			case 4:
				type = ReputationType.FOURTH_TYPE;
				break;
			default:
				reader.ThrowEnumException(typeof(ReputationType), wireValue);
				break;
		}
		return type;
	}
/// <summary>
/// Writes a bare ResourceType as field 1. The wire numbers follow member order: GOLD 1, SILICATE 2,
/// CRYSTAL 3, URANIUM 4.
/// </summary>
private static void Write(ResourceType value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
			case ResourceType.GOLD:
				{
					ProtoWriter.WriteInt32(1, writer);
					break;
				}
			case ResourceType.SILICATE:
				{
					ProtoWriter.WriteInt32(2, writer);
					break;
				}
			case ResourceType.CRYSTAL:
				{
					ProtoWriter.WriteInt32(3, writer);
					break;
				}
			case ResourceType.URANIUM:
				{
					ProtoWriter.WriteInt32(4, writer);
					break;
				}
			default:
				{
					ProtoWriter.ThrowEnumException(writer, value);
					break;
				}
		}
	}
/// <summary>
/// Inverse of the ResourceType table. A wire value of 4 yields URANIUM, and anything outside 1 to 4
/// goes to ThrowEnumException.
/// </summary>
private static ResourceType Read(ResourceType value, ProtoReader reader)
	{
		ResourceType type = default(ResourceType);
		int wireValue;
		switch (wireValue = reader.ReadInt32())
		{
			case 1:
				type = ResourceType.GOLD;
				break;
			case 2:
				type = ResourceType.SILICATE;
				break;
			case 3:
				type = ResourceType.CRYSTAL;
				break;
			case 4:
				type = ResourceType.URANIUM;
				break;
			default:
				reader.ThrowEnumException(typeof(ResourceType), wireValue);
				break;
		}
		return type;
	}
/// <summary>
/// Writes the rewards list as repeated field 1 and the received flag as field 2. A null list writes
/// nothing, and an empty list also writes nothing.
/// </summary>
private static void Write(RewardInfo message, ProtoWriter writer)
	{
		if (ReferenceEquals(((object)message).GetType(), typeof(RewardInfo)) == false) ThrowUnexpectedSubtype(typeof(RewardInfo), ((object)message).GetType());
		List<ObjectInfo> rewards;
		if ((rewards = message.rewards) != null)
		{
			using (List<ObjectInfo>.Enumerator enumerator = rewards.GetEnumerator())
			{
				// Each element gets its own field 1 header and length-delimited block, so the list
				// is not packed. List order is the order on the wire.
				while (enumerator.MoveNext())
				{
					ObjectInfo item = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					// StartSubItem opens a length-prefixed section for the nested message.
					// EndSubItem closes it and fixes up its length, so the two calls must stay
					// paired around the nested Write.
					SubItemToken token = ProtoWriter.StartSubItem(item, writer);
					Write(item, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		bool received;
		if ((received = message.received) == true)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(received, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)message, writer);
	}
/// <summary>
/// Reads repeated field 1 as ObjectInfo sub-messages and field 2 as a bool. Other fields are stored
/// as extension data.
/// </summary>
private static RewardInfo Read(RewardInfo message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						if (message == null)
						{
							RewardInfo created = new RewardInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						List<ObjectInfo> rewards = message.rewards;
						if (rewards == null) rewards = new List<ObjectInfo>();
						// Records the current field number so that the loop below keeps consuming
						// entries only while the next header repeats that same number.
						int fieldNumber = reader.FieldNumber;
						// One pass reads one length-delimited ObjectInfo. TryReadFieldHeader
						// advances past the next header only when it matches, so a run of
						// consecutive field 1 entries is read here in one go. If field 1 appears
						// again after another field, this case is entered anew.
						do
						{
							List<ObjectInfo> list = rewards;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							// Passing null makes the nested Read build a fresh ObjectInfo for each
							// element instead of merging into an existing one.
							ObjectInfo item = Read((ObjectInfo)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				case 2:
					{
						if (message == null)
						{
							RewardInfo created = new RewardInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						bool received;
						received = reader.ReadBoolean();
						message.received = received;
						break;
					}
				default:
					{
						if (message == null)
						{
							RewardInfo created = new RewardInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((IExtensible)message);
						break;
					}
			}
		}
		if (message == null)
		{
			RewardInfo created = new RewardInfo();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
/// <summary>
/// Reads ten known fields: strings, ints, bools, three nested messages and three repeated
/// ObjectInfo lists. Any other field number is stored as extension data.
/// </summary>
private static ReportInfo Read(ReportInfo message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						string attacker;
						// The string is assigned only when ReadString returns non-null. Otherwise
						// the field keeps its prior value.
						attacker = reader.ReadString();
						if (attacker != null)
						{
							message.attacker = attacker;
						}
						break;
					}
				case 2:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						string victim;
						victim = reader.ReadString();
						if (victim != null)
						{
							message.victim = victim;
						}
						break;
					}
				case 3:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						int level;
						level = reader.ReadInt32();
						message.level = level;
						break;
					}
				case 4:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						// The existing point is handed to the nested Read, so a second field 4
						// merges into the same object rather than replacing it.
						Point current = message.point;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						Point read = Read(current, reader);
						ProtoReader.EndSubItem(token, reader);
						Point point;
						point = read;
						// Assigns only a non-null result. The nested Read returns its input or a
						// new object, so on a normal read this assignment happens every time.
						if (point != null)
						{
							message.point = point;
						}
						break;
					}
				case 5:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						bool isWin;
						isWin = reader.ReadBoolean();
						message.isWin = isWin;
						break;
					}
				case 6:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						// dropItems (field 6) and lostWarships (field 9) are read exactly like the
						// rewards list above: consecutive entries with the same field number, one
						// fresh ObjectInfo per element.
						List<ObjectInfo> dropItems = message.dropItems;
						if (dropItems == null) dropItems = new List<ObjectInfo>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							List<ObjectInfo> list = dropItems;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							ObjectInfo item = Read((ObjectInfo)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				case 7:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						// Same merge pattern as field 4. The current energy object is read into,
						// and the result is assigned only if it is non-null.
						Energy current = message.energy;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						Energy read = Read(current, reader);
						ProtoReader.EndSubItem(token, reader);
						Energy energy;
						energy = read;
						if (energy != null)
						{
							message.energy = energy;
						}
						break;
					}
				case 8:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						int exp;
						exp = reader.ReadInt32();
						message.exp = exp;
						break;
					}
				case 9:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						List<ObjectInfo> lostWarships = message.lostWarships;
						if (lostWarships == null) lostWarships = new List<ObjectInfo>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							List<ObjectInfo> list = lostWarships;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							ObjectInfo item = Read((ObjectInfo)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(item);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				case 10:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						// Same merge pattern for battleContent. Repeated field 10 blocks update
						// one object rather than creating several.
						BattleContent current = message.battleContent;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						BattleContent read = Read(current, reader);
						ProtoReader.EndSubItem(token, reader);
						BattleContent battleContent;
						battleContent = read;
						if (battleContent != null)
						{
							message.battleContent = battleContent;
						}
						break;
					}
				default:
					{
						if (message == null)
						{
							ReportInfo created = new ReportInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((IExtensible)message);
						break;
					}
			}
		}
		if (message == null)
		{
			ReportInfo created = new ReportInfo();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
/// <summary>
/// Writes ID as field 1, status as field 2 and name as field 3, skipping default values. Extension
/// data is appended after them.
/// </summary>
private static void Write(Server message, ProtoWriter writer)
	{
		if (ReferenceEquals(((object)message).GetType(), typeof(Server)) == false) ThrowUnexpectedSubtype(typeof(Server), ((object)message).GetType());
		int id;
		if ((id = message.ID) != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(id, writer);
		}
		ServerStatus status;
		// NewAndHot is omitted on the wire, like other defaults, so the reader keeps
		// the constructed value for it.
		if ((status = message.status) != ServerStatus.NewAndHot)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// Status wire numbers follow member order: NewAndHot 1, Open 2, Close 3. Any other
			// value goes to ThrowEnumException.
			switch (status)
			{
				case ServerStatus.NewAndHot:
					{
						ProtoWriter.WriteInt32(1, writer);
						break;
					}
				case ServerStatus.Open:
					{
						ProtoWriter.WriteInt32(2, writer);
						break;
					}
				case ServerStatus.Close:
					{
						ProtoWriter.WriteInt32(3, writer);
						break;
					}
				default:
					{
						ProtoWriter.ThrowEnumException(writer, status);
						break;
					}
			}
		}
		string name;
		// The name is written only when it is non-null and non-empty, so a reader cannot tell an
		// empty name from an absent one.
		if ((object)(name = message.name) != null && name != "")
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)message, writer);
	}
/// <summary>
/// Reads ID, status and name back. Status uses the 1 to 3 table, and unknown fields are kept as
/// extension data.
/// </summary>
private static Server Read(Server message, ProtoReader reader)
	{
		ServerStatus status = default(ServerStatus);
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						if (message == null)
						{
							Server created = new Server();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						int id;
						id = reader.ReadInt32();
						message.ID = id;
						break;
					}
				case 2:
					{
						if (message == null)
						{
							Server created = new Server();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						int wireValue;
						// For example, wire 2 becomes Open. A value of 0 or above 3 goes to
						// ThrowEnumException, and a status that was never on the wire leaves the
						// field untouched.
						switch (wireValue = reader.ReadInt32())
						{
							case 1:
								status = ServerStatus.NewAndHot;
								break;
							case 2:
								status = ServerStatus.Open;
								break;
							case 3:
								status = ServerStatus.Close;
								break;
							default:
								reader.ThrowEnumException(typeof(ServerStatus), wireValue);
								break;
						}
						message.status = status;
						break;
					}
				case 3:
					{
						if (message == null)
						{
							Server created = new Server();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						string name;
						name = reader.ReadString();
						if (name != null)
						{
							message.name = name;
						}
						break;
					}
				default:
					{
						if (message == null)
						{
							Server created = new Server();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((IExtensible)message);
						break;
					}
			}
		}
		if (message == null)
		{
			Server created = new Server();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
/// <summary>
/// Writes each server as its own field 1 sub-message, in list order. A null list contributes
/// nothing.
/// </summary>
private static void Write(ServerList message, ProtoWriter writer)
	{
		if (ReferenceEquals(((object)message).GetType(), typeof(ServerList)) == false) ThrowUnexpectedSubtype(typeof(ServerList), ((object)message).GetType());
		List<Server> servers;
		if ((servers = message.servers) != null)
		{
			using (List<Server>.Enumerator enumerator = servers.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Server server = enumerator.Current;
					ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(server, writer);
					Write(server, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)message, writer);
	}
/// <summary>
/// Reads consecutive field 1 entries, building a new Server for each one through Read(Server).
/// </summary>
private static ServerList Read(ServerList message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						if (message == null)
						{
							ServerList created = new ServerList();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						List<Server> servers = message.servers;
						if (servers == null) servers = new List<Server>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							List<Server> list = servers;
							SubItemToken token = ProtoReader.StartSubItem(reader);
							Server server = Read((Server)null, reader);
							ProtoReader.EndSubItem(token, reader);
							list.Add(server);
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				default:
					{
						if (message == null)
						{
							ServerList created = new ServerList();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((IExtensible)message);
						break;
					}
			}
		}
		if (message == null)
		{
			ServerList created = new ServerList();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
/// <summary>
/// Writes a bare ServerStatus as field 1 with the same 1 to 3 numbering used inside Server.
/// </summary>
private static void Write(ServerStatus value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
			case ServerStatus.NewAndHot:
				{
					ProtoWriter.WriteInt32(1, writer);
					break;
				}
			case ServerStatus.Open:
				{
					ProtoWriter.WriteInt32(2, writer);
					break;
				}
			case ServerStatus.Close:
				{
					ProtoWriter.WriteInt32(3, writer);
					break;
				}
			default:
				{
					ProtoWriter.ThrowEnumException(writer, value);
					break;
				}
		}
	}
/// <summary>
/// Reads only the integer value, with no header. Values 1 to 3 map to the members, and anything
/// else goes to ThrowEnumException.
/// </summary>
private static ServerStatus Read(ServerStatus value, ProtoReader reader)
	{
		ServerStatus status = default(ServerStatus);
		int wireValue;
		switch (wireValue = reader.ReadInt32())
		{
			case 1:
				status = ServerStatus.NewAndHot;
				break;
			case 2:
				status = ServerStatus.Open;
				break;
			case 3:
				status = ServerStatus.Close;
				break;
			default:
				reader.ThrowEnumException(typeof(ServerStatus), wireValue);
				break;
		}
		return status;
	}
/// <summary>
/// Writes playerID as a 64-bit varint (field 1), each entry of syncFields as a repeated string
/// (field 2), and playerInfo as a nested message (field 3).
/// </summary>
private static void Write(SyncPlayerInfo message, ProtoWriter writer)
	{
		if (ReferenceEquals(((object)message).GetType(), typeof(SyncPlayerInfo)) == false) ThrowUnexpectedSubtype(typeof(SyncPlayerInfo), ((object)message).GetType());
		long playerID;
		// The 64-bit write is used here. WriteInt32 would truncate player IDs above the int range.
		if ((playerID = message.playerID) != 0L)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(playerID, writer);
		}
		List<string> syncFields;
		// Every string, including an empty one, gets its own field 2 header. Only a null list is
		// skipped as a whole.
		if ((syncFields = message.syncFields) != null)
		{
			using (List<string>.Enumerator enumerator = syncFields.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					string syncField = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					ProtoWriter.WriteString(syncField, writer);
				}
			}
		}
		PlayerInfo playerInfo;
		if ((playerInfo = message.playerInfo) != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(playerInfo, writer);
			Write(playerInfo, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)message, writer);
	}
/// <summary>
/// Reads the three fields back. playerInfo merges into any existing object, and unknown fields are
/// stored as extension data.
/// </summary>
private static SyncPlayerInfo Read(SyncPlayerInfo message, ProtoReader reader)
	{
		int field;
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			switch (field)
			{
				case 1:
					{
						if (message == null)
						{
							SyncPlayerInfo created = new SyncPlayerInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						long playerID;
						playerID = reader.ReadInt64();
						message.playerID = playerID;
						break;
					}
				case 2:
					{
						if (message == null)
						{
							SyncPlayerInfo created = new SyncPlayerInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						List<string> syncFields = message.syncFields;
						if (syncFields == null) syncFields = new List<string>();
						int fieldNumber = reader.FieldNumber;
						do
						{
							// Strings are read back one per field 2 header for as long as
							// consecutive headers repeat field 2. Their order matches the order in
							// which they were written.
							syncFields.Add(reader.ReadString());
						}
						while (reader.TryReadFieldHeader(fieldNumber));
						break;
					}
				case 3:
					{
						if (message == null)
						{
							SyncPlayerInfo created = new SyncPlayerInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						// The existing playerInfo is passed to Read(PlayerInfo), so a repeated
						// field 3 merges into one object. The result is stored only when it is
						// non-null.
						PlayerInfo current = message.playerInfo;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						PlayerInfo read = Read(current, reader);
						ProtoReader.EndSubItem(token, reader);
						PlayerInfo playerInfo;
						playerInfo = read;
						if (playerInfo != null)
						{
							message.playerInfo = playerInfo;
						}
						break;
					}
				default:
					{
						if (message == null)
						{
							SyncPlayerInfo created = new SyncPlayerInfo();
							ProtoReader.NoteObject(created, reader);
							message = created;
						}
						reader.AppendExtensionData((IExtensible)message);
						break;
					}
			}
		}
		if (message == null)
		{
			SyncPlayerInfo created = new SyncPlayerInfo();
			ProtoReader.NoteObject(created, reader);
			message = created;
		}
		return message;
	}
}
