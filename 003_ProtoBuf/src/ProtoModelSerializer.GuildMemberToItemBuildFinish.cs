/*
 * Hand-written protobuf-net readers and writers for guild, packet header, production and
 * item-build message types, attached to a TypeModel subclass. Each Write method first checks the
 * exact runtime type. It then emits every field whose value differs from its default under a fixed
 * field number, recurses into nested messages between StartSubItem and EndSubItem, and ends by
 * replaying stored extension data. Each Read method loops over field headers until the current
 * message or sub-item ends, creating and registering its target object when it first needs one.
 * Unknown fields go into extension data so that a later Write puts them back. The field numbers
 * and wire types in each Write must match the cases in its Read, or values land in extension data
 * instead of their members.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;

public sealed partial class ProtoModelSerializer : TypeModel
{
    #region Read/Write methods

    /// <summary>
    /// Builds or fills a GuildInviteList. Field 1 carries repeated GuildInviteInfo sub-messages,
    /// and fields 2 and 3 carry currPage and totalPage as Int32 varints. When a non-null instance
    /// is passed in, fields found in the data overwrite its members and absent fields leave them as
    /// they were.
    /// </summary>
    private static pb.GuildInviteList Read(pb.GuildInviteList instance, ProtoBuf.ProtoReader source)
    {
        int field;
        // ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
        // loop. A positive value is the field number, and each case ends with continue so the next
        // header is fetched.
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    // The object is created only when the first field arrives, and NoteObject
                    // registers it with the reader. Every case repeats this guard because any
                    // field may come first on the wire.
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildInviteList(), source);
                    List<pb.GuildInviteInfo> guildInvites = instance.guildInvites;
                    if (guildInvites == null)
                        guildInvites = new List<pb.GuildInviteInfo>();
                    // Keeps the number of the header just consumed so the loop below takes further
                    // items only while the next header carries the same number.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<pb.GuildInviteInfo> guildInviteInfoList = guildInvites;
                        // StartSubItem confines the reader to the length-delimited body of one
                        // GuildInviteInfo, so the nested Read sees its own end of message instead
                        // of running into the outer fields. EndSubItem must follow to return to
                        // the outer level.
                        ProtoBuf.SubItemToken ctx = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Passing null makes the nested Read create a fresh GuildInviteInfo for
                        // every element, so no two list entries share an object.
                        pb.GuildInviteInfo guildInviteInfo = Read((pb.GuildInviteInfo) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(ctx, source);
                        guildInviteInfoList.Add(guildInviteInfo);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));

                    // The run of items stops when TryReadFieldHeader finds a different field
                    // number or the end of the message. That header is left for ReadFieldHeader at
                    // the top of the loop, so field 1 items separated by other fields re-enter
                    // this case.
                    continue;
                case 2:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildInviteList(), source);
                    // ReadInt32 decodes a varint. For example, the bytes 0x10 0x03 arrive here as
                    // field 2 with value 3.
                    int currPage = source.ReadInt32();
                    instance.currPage = currPage;
                    continue;
                case 3:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildInviteList(), source);
                    int totalPage = source.ReadInt32();
                    instance.totalPage = totalPage;
                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildInviteList(), source);
                    // Field numbers with no case are not dropped. AppendExtensionData stores the
                    // raw field on the instance, and the matching Write emits it again through its
                    // final AppendExtensionData call.
                    source.AppendExtensionData(instance);
                    continue;
            }

        // Reached only when the instance is still null after the loop, which means the caller
        // passed null and the body had no fields, for example a zero-length sub-item. A new empty
        // object is still created and registered, so this method never returns null.
        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildInviteList(), source);
        return instance;
    }

    /// <summary>
    /// Serialises a GuildMemberInfo as fields 1 to 8, leaving out every field that holds its
    /// default value, and then appends extension data. For example, a member with level 5 and every
    /// other field at its default produces only two bytes: header 0x20 ((4 &lt;&lt; 3) | 0)
    /// followed by the varint 0x05.
    /// </summary>
    private static void Write(pb.GuildMemberInfo instance, ProtoBuf.ProtoWriter dest)
    {
        // Only the exact type is accepted. An instance of a derived type makes
        // ThrowUnexpectedSubtype raise an exception before any field is written.
        if (instance.GetType() != typeof(pb.GuildMemberInfo))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.GuildMemberInfo), instance.GetType());
        long uId = instance.uID;
        // Zero is the default and is omitted. When field 1 is absent, the matching Read leaves uID
        // untouched.
        if (uId != 0L)
        {
            // Field 1 with wire type Variant gives the header byte 0x08 ((1 << 3) | 0). WriteInt64
            // then emits the value as a varint, so 300 becomes 0xAC 0x02.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(uId, dest);
        }

        bool isMale = instance.isMale;
        // Only true is written, as varint 1 after header 0x10 ((2 << 3) | 0). False is the default
        // and is left out.
        if (isMale)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isMale, dest);
        }

        string name = instance.name;
        // Both null and the empty string count as default and are skipped, so the reader cannot
        // tell them apart. In either case field 3 is absent.
        if (name != null && !(name == ""))
        {
            // Wire type String means length-delimited. The header is 0x1A ((3 << 3) | 2), followed
            // by the byte length as a varint and then the string bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(name, dest);
        }

        int level = instance.level;
        if (level != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
            // Int32 values go out as varints. Small positive levels take one byte, while a
            // negative value is sign-extended and takes the full ten bytes of a 64-bit varint.
            ProtoBuf.ProtoWriter.WriteInt32(level, dest);
        }

        int vipLevel = instance.vipLevel;
        if (vipLevel != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(vipLevel, dest);
        }

        int job = instance.job;
        if (job != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(job, dest);
        }

        int combatPower = instance.combatPower;
        if (combatPower != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(combatPower, dest);
        }

        int contribute = instance.contribute;
        if (contribute != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
            // Like the other Int32 members, contribute is written only when non-zero. Values of
            // 128 and above need two varint bytes, so 200 becomes 0xC8 0x01.
            ProtoBuf.ProtoWriter.WriteInt32(contribute, dest);
        }

        // Runs after all known fields. Fields that the Read stored because it had no case for them
        // are written here, so they travel on instead of being lost.
        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Mirror of the GuildMemberInfo writer. Each case from 1 to 8 sets one member. Fields missing
    /// from the data, including defaults the writer skipped, leave the members as the instance
    /// already had them.
    /// </summary>
    private static pb.GuildMemberInfo Read(pb.GuildMemberInfo instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
                    long uId = source.ReadInt64();
                    instance.uID = uId;
                    continue;
                case 2:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
                    bool isMale = source.ReadBoolean();
                    instance.isMale = isMale;
                    continue;
                case 3:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
                    // A null result leaves the existing name in place rather than clearing it.
                    string name = source.ReadString();
                    if (name != null)
                        instance.name = name;
                    continue;
                case 4:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
                    int level = source.ReadInt32();
                    instance.level = level;
                    continue;
                case 5:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
                    int vipLevel = source.ReadInt32();
                    instance.vipLevel = vipLevel;
                    continue;
                case 6:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
                    int job = source.ReadInt32();
                    instance.job = job;
                    continue;
                case 7:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
                    int combatPower = source.ReadInt32();
                    instance.combatPower = combatPower;
                    continue;
                case 8:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
                    int contribute = source.ReadInt32();
                    instance.contribute = contribute;
                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
                    // Anything outside fields 1 to 8 is kept as extension data on the member
                    // object.
                    source.AppendExtensionData(instance);
                    continue;
            }

        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberInfo(), source);
        return instance;
    }

    /// <summary>
    /// Writes isSuccess as field 1 and each entry of guildMemberInfo as its own field 2
    /// sub-message, in list order. A null list and an empty list both emit no field 2 at all.
    /// </summary>
    private static void Write(pb.GuildMemberList instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pb.GuildMemberList))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.GuildMemberList), instance.GetType());
        bool isSuccess = instance.isSuccess;
        if (isSuccess)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isSuccess, dest);
        }

        List<pb.GuildMemberInfo> guildMemberInfo = instance.guildMemberInfo;
        if (guildMemberInfo != null)
        {
            // Repeated sub-messages are never packed. Every element gets its own header 0x12 ((2
            // << 3) | 2), so a list of three members produces three headers, each followed by a
            // length and a body.
            foreach (pb.GuildMemberInfo item in guildMemberInfo)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                // StartSubItem returns a token. EndSubItem uses it to write the length prefix that
                // wire type String needs once the member's bytes are known, so each pair must
                // enclose exactly one nested Write.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads the member list message. Field 1 sets isSuccess, field 2 holds repeated
    /// GuildMemberInfo sub-messages read with the same StartSubItem/EndSubItem pattern, and unknown
    /// fields go to extension data.
    /// </summary>
    private static pb.GuildMemberList Read(pb.GuildMemberList instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberList(), source);
                    bool isSuccess = source.ReadBoolean();
                    instance.isSuccess = isSuccess;
                    continue;
                case 2:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberList(), source);
                    List<pb.GuildMemberInfo> guildMemberInfo = instance.guildMemberInfo;
                    if (guildMemberInfo == null)
                        guildMemberInfo = new List<pb.GuildMemberInfo>();
                    // The header for the first member has already been consumed by
                    // ReadFieldHeader. TryReadFieldHeader in the loop condition only checks for
                    // further members with this same number.
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<pb.GuildMemberInfo> guildMemberInfoList = guildMemberInfo;
                        ProtoBuf.SubItemToken ctx = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Every element starts from null, so each GuildMemberInfo decoded here is
                        // a new object built by the member Read.
                        pb.GuildMemberInfo member = Read((pb.GuildMemberInfo) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(ctx, source);
                        guildMemberInfoList.Add(member);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));

                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberList(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }

        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.GuildMemberList(), source);
        return instance;
    }

    /// <summary>
    /// Writes packetID as field 1 and packetSize as field 2, both Int32 varints, leaving out zeros.
    /// With packetID 7 and packetSize 0 the output is just 0x08 0x07, and with both zero the
    /// message body is empty.
    /// </summary>
    private static void Write(pb.Header instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pb.Header))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.Header), instance.GetType());
        int packetId = instance.packetID;
        if (packetId != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(packetId, dest);
        }

        int packetSize = instance.packetSize;
        if (packetSize != 0)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(packetSize, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads packetID and packetSize back from fields 1 and 2. An empty body with a null instance
    /// yields a new Header that this method never assigns to.
    /// </summary>
    private static pb.Header Read(pb.Header instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.Header(), source);
                    int packetId = source.ReadInt32();
                    instance.packetID = packetId;
                    continue;
                case 2:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.Header(), source);
                    int packetSize = source.ReadInt32();
                    instance.packetSize = packetSize;
                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.Header(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }

        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.Header(), source);
        return instance;
    }

    /// <summary>
    /// Writes isSuccess as field 1, the single guildInfo sub-message as field 2 when it is not
    /// null, and each memberInfos element as its own field 3 sub-message. The nested bodies come
    /// from the matching Write overloads.
    /// </summary>
    private static void Write(pb.InGuildRep instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pb.InGuildRep))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.InGuildRep), instance.GetType());
        bool isSuccess = instance.isSuccess;
        if (isSuccess)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isSuccess, dest);
        }

        pb.GuildInfo guildInfo = instance.guildInfo;
        if (guildInfo != null)
        {
            // A nested message is length-delimited, so field 2 uses wire type String even though
            // it holds a GuildInfo rather than text.
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(guildInfo, dest);
            Write(guildInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }

        List<pb.GuildMemberInfo> memberInfos = instance.memberInfos;
        if (memberInfos != null)
        {
            foreach (pb.GuildMemberInfo item in memberInfos)
            {
                // Members go under field 3 here, not field 2 as in GuildMemberList, and the
                // reader's case 3 must match.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads an InGuildRep. Field 2 is a single sub-message handled by reusing any existing
    /// guildInfo. Field 3 is the repeated member list, where every element starts from null.
    /// </summary>
    private static pb.InGuildRep Read(pb.InGuildRep instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InGuildRep(), source);
                    bool isSuccess = source.ReadBoolean();
                    instance.isSuccess = isSuccess;
                    continue;
                case 2:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InGuildRep(), source);
                    ProtoBuf.SubItemToken guildInfoToken = ProtoBuf.ProtoReader.StartSubItem(source);
                    // Unlike the repeated cases, the current guildInfo is handed to the nested
                    // Read rather than null, so it can be filled in place when one already exists.
                    pb.GuildInfo readInfo = Read(instance.guildInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(guildInfoToken, source);
                    pb.GuildInfo guildInfo = readInfo;
                    // The result is stored only when it is not null, so a null result keeps the
                    // previous guildInfo.
                    if (guildInfo != null)
                        instance.guildInfo = guildInfo;
                    continue;
                case 3:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InGuildRep(), source);
                    List<pb.GuildMemberInfo> memberInfos = instance.memberInfos;
                    if (memberInfos == null)
                        memberInfos = new List<pb.GuildMemberInfo>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<pb.GuildMemberInfo> guildMemberInfoList = memberInfos;
                        ProtoBuf.SubItemToken memberToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each member is a fresh object. A run of consecutive field 3 headers is
                        // read in this one loop.
                        pb.GuildMemberInfo guildMemberInfo = Read((pb.GuildMemberInfo) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(memberToken, source);
                        guildMemberInfoList.Add(guildMemberInfo);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));

                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InGuildRep(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }

        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.InGuildRep(), source);
        return instance;
    }

    /// <summary>
    /// Writes producID as an Int64 varint under field 1, skipping 0, and then each ItemInfo in
    /// itemsInProduction as a separate field 2 sub-message. The InProdutionTech and
    /// InProdutionWarship writers below use the same layout with BuildInfo and WarShipInfo
    /// elements.
    /// </summary>
    private static void Write(pb.InProdutionItem instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pb.InProdutionItem))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.InProdutionItem), instance.GetType());
        long producId = instance.producID;
        if (producId != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(producId, dest);
        }

        List<pb.ItemInfo> itemsInProduction = instance.itemsInProduction;
        if (itemsInProduction != null)
        {
            foreach (pb.ItemInfo item in itemsInProduction)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads producID from field 1 and the repeated ItemInfo elements from field 2. Each element is
    /// read inside its own sub-item bounds and starts from null.
    /// </summary>
    private static pb.InProdutionItem Read(pb.InProdutionItem instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionItem(), source);
                    long producId = source.ReadInt64();
                    instance.producID = producId;
                    continue;
                case 2:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionItem(), source);
                    List<pb.ItemInfo> itemsInProduction = instance.itemsInProduction;
                    if (itemsInProduction == null)
                        itemsInProduction = new List<pb.ItemInfo>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<pb.ItemInfo> itemInfoList = itemsInProduction;
                        ProtoBuf.SubItemToken ctx = ProtoBuf.ProtoReader.StartSubItem(source);
                        // The nested ItemInfo Read stops at the sub-item's end because
                        // StartSubItem limited the reader just before.
                        pb.ItemInfo itemInfo = Read((pb.ItemInfo) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(ctx, source);
                        itemInfoList.Add(itemInfo);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));

                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionItem(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }

        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionItem(), source);
        return instance;
    }

    /// <summary>
    /// Same layout as the production-item writer: producID under field 1, then one field 2
    /// sub-message per BuildInfo in technologyInfos, with a null list writing nothing.
    /// </summary>
    private static void Write(pb.InProdutionTech instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pb.InProdutionTech))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.InProdutionTech), instance.GetType());
        long producId = instance.producID;
        if (producId != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(producId, dest);
        }

        List<pb.BuildInfo> technologyInfos = instance.technologyInfos;
        if (technologyInfos != null)
        {
            foreach (pb.BuildInfo item in technologyInfos)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads an InProdutionTech. producID comes from field 1, and BuildInfo elements come from
    /// consecutive field 2 headers collected by the TryReadFieldHeader loop.
    /// </summary>
    private static pb.InProdutionTech Read(pb.InProdutionTech instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionTech(), source);
                    long producId = source.ReadInt64();
                    instance.producID = producId;
                    continue;
                case 2:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionTech(), source);
                    List<pb.BuildInfo> technologyInfos = instance.technologyInfos;
                    if (technologyInfos == null)
                        technologyInfos = new List<pb.BuildInfo>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<pb.BuildInfo> buildInfoList = technologyInfos;
                        ProtoBuf.SubItemToken ctx = ProtoBuf.ProtoReader.StartSubItem(source);
                        pb.BuildInfo buildInfo = Read((pb.BuildInfo) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(ctx, source);
                        buildInfoList.Add(buildInfo);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));

                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionTech(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }

        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionTech(), source);
        return instance;
    }

    /// <summary>
    /// Writes producID as field 1 and each WarShipInfo in warShipsInProduction as its own field 2
    /// sub-message, then the extension data.
    /// </summary>
    private static void Write(pb.InProdutionWarship instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pb.InProdutionWarship))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.InProdutionWarship), instance.GetType());
        long producId = instance.producID;
        if (producId != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(producId, dest);
        }

        List<pb.WarShipInfo> warShipsInProduction = instance.warShipsInProduction;
        if (warShipsInProduction != null)
        {
            foreach (pb.WarShipInfo item in warShipsInProduction)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                Write(item, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads an InProdutionWarship using the same pattern as the other production readers. Each
    /// WarShipInfo is read from null inside its own sub-item.
    /// </summary>
    private static pb.InProdutionWarship Read(pb.InProdutionWarship instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionWarship(), source);
                    long producId = source.ReadInt64();
                    instance.producID = producId;
                    continue;
                case 2:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionWarship(), source);
                    List<pb.WarShipInfo> warShipsInProduction = instance.warShipsInProduction;
                    if (warShipsInProduction == null)
                        warShipsInProduction = new List<pb.WarShipInfo>();
                    int fieldNumber = source.FieldNumber;
                    do
                    {
                        List<pb.WarShipInfo> warShipInfoList = warShipsInProduction;
                        ProtoBuf.SubItemToken ctx = ProtoBuf.ProtoReader.StartSubItem(source);
                        pb.WarShipInfo warShipInfo = Read((pb.WarShipInfo) null, source);
                        ProtoBuf.ProtoReader.EndSubItem(ctx, source);
                        warShipInfoList.Add(warShipInfo);
                    }
                    while (source.TryReadFieldHeader(fieldNumber));

                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionWarship(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }

        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.InProdutionWarship(), source);
        return instance;
    }

    /// <summary>
    /// Writes isSuccess as field 1, the single itemInfo sub-message as field 2, and producID as
    /// field 22. Because 22 is above 15, its header no longer fits in one byte: (22 &lt;&lt; 3) | 0
    /// is 176, which varint-encodes as 0xB0 0x01.
    /// </summary>
    private static void Write(pb.ItemBuildFinishRep instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pb.ItemBuildFinishRep))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.ItemBuildFinishRep), instance.GetType());
        bool isSuccess = instance.isSuccess;
        if (isSuccess)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(isSuccess, dest);
        }

        pb.ItemInfo itemInfo = instance.itemInfo;
        if (itemInfo != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            // itemInfo is written as one nested message rather than a list, so at most one field 2
            // entry is produced.
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(itemInfo, dest);
            Write(itemInfo, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }

        long producId = instance.producID;
        if (producId != 0L)
        {
            // Field 22 must match case 22 in the reader. If only one side changes, producID
            // arrives as extension data instead of in its member.
            ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(producId, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads an ItemBuildFinishRep from fields 1, 2 and 22. Any other number, including 3 to 21,
    /// falls to the default case.
    /// </summary>
    private static pb.ItemBuildFinishRep Read(pb.ItemBuildFinishRep instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.ItemBuildFinishRep(), source);
                    bool isSuccess = source.ReadBoolean();
                    instance.isSuccess = isSuccess;
                    continue;
                case 2:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.ItemBuildFinishRep(), source);
                    ProtoBuf.SubItemToken ctx = ProtoBuf.ProtoReader.StartSubItem(source);
                    // The current itemInfo is handed to the nested Read rather than null, and a
                    // null result leaves it unchanged. This is the same pattern used for guildInfo
                    // in InGuildRep.
                    pb.ItemInfo readInfo = Read(instance.itemInfo, source);
                    ProtoBuf.ProtoReader.EndSubItem(ctx, source);
                    pb.ItemInfo itemInfo = readInfo;
                    if (itemInfo != null)
                        instance.itemInfo = itemInfo;
                    continue;
                // Pairs with the writer's field 22. The value is decoded as an Int64 varint, so
                // the two header bytes 0xB0 0x01 lead here.
                case 22:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.ItemBuildFinishRep(), source);
                    long producId = source.ReadInt64();
                    instance.producID = producId;
                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.ItemBuildFinishRep(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }

        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.ItemBuildFinishRep(), source);
        return instance;
    }

    /// <summary>
    /// The request carries only uID under field 1. A uID of 0 produces an empty body apart from any
    /// extension data.
    /// </summary>
    private static void Write(pb.ItemBuildFinishReq instance, ProtoBuf.ProtoWriter dest)
    {
        if (instance.GetType() != typeof(pb.ItemBuildFinishReq))
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(pb.ItemBuildFinishReq), instance.GetType());
        long uId = instance.uID;
        if (uId != 0L)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt64(uId, dest);
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
    }

    /// <summary>
    /// Reads uID from field 1 and stores every other field as extension data. An empty body with a
    /// null instance returns a new ItemBuildFinishReq with uID never assigned here.
    /// </summary>
    private static pb.ItemBuildFinishReq Read(pb.ItemBuildFinishReq instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while ((field = source.ReadFieldHeader()) > 0)
            switch (field)
            {
                case 1:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.ItemBuildFinishReq(), source);
                    long uId = source.ReadInt64();
                    instance.uID = uId;
                    continue;
                default:
                    if (instance == null)
                        ProtoBuf.ProtoReader.NoteObject(instance = new pb.ItemBuildFinishReq(), source);
                    source.AppendExtensionData(instance);
                    continue;
            }

        if (instance == null)
            ProtoBuf.ProtoReader.NoteObject(instance = new pb.ItemBuildFinishReq(), source);
        return instance;
    }

    #endregion
}
