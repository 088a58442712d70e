/*
 * Reads one pb.PlayerInfo message from a protobuf-net ProtoReader. A loop reads each field header,
 * a switch on the field number decodes the value with the matching ProtoReader call, and the value
 * is stored on the target object. Nested messages and list entries go to other Read overloads of
 * this partial class, each wrapped in StartSubItem and EndSubItem so that the read stays inside
 * that field's length-prefixed bytes. A target that is passed in gets the incoming fields merged
 * into it; otherwise the target is created on the first field and registered with NoteObject.
 * Field numbers without a case are kept as extension data, and the method returns a non-null
 * object even for a message with no fields.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializer : TypeModel
{
    /// <summary>
    /// Merges the fields read from source into instance and returns it; instance may be null, in
    /// which case a new PlayerInfo is built. The reader must already sit at the start of a
    /// PlayerInfo body, so a caller reading it as a nested field calls StartSubItem before and
    /// EndSubItem after, as this method does for its own children. Scalar fields keep the last
    /// value: if field 2 arrives twice, first with 5 and then with 7, level ends as 7.
    /// </summary>
    private static pb.PlayerInfo Read(pb.PlayerInfo instance, ProtoReader source)
    {
        // Number of the header just read. The loop stops when ReadFieldHeader returns 0, which
        // marks the end of the message or of the enclosing sub-item.
        int fieldNumber;
        // Field number saved at the start of a repeated field, so that TryReadFieldHeader consumes
        // the next header only when it belongs to that same field.
        int repeatedField;
        // Token from StartSubItem, shared by every nested read. Each case passes it to EndSubItem
        // before continuing, so the next case can reuse the variable without overlap.
        SubItemToken token;
        // Temporaries for nested messages: each holds the object a Read overload returns until it
        // is checked for null and stored on instance.
        pb.Energy energy;
        // Used by fields 22, 40 and 54 (0x16, 40, 0x36), which all decode an InProdutionWarship
        // into different members. Sharing works because each case stores the value before it
        // continues.
        pb.InProdutionWarship warshipInProduc;
        // Used only by field 31 (0x1f), which merges into itemInProduc.
        pb.InProdutionItem itemInProduc;
        // Used only by field 29 (0x1d), which merges into techInProduc.
        pb.InProdutionTech techInProduc;
        // Each case ends with continue, which skips the extension-data step at the bottom of the
        // loop. Only a field number with no matching case falls out of the switch and reaches
        // AppendExtensionData.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Case labels mix decimal and hex for the same kind of value: 0x10 is field 16, 0x1c
            // is 28 and 0x43 is 67. Each case handles one field, or one run of consecutive entries
            // of a repeated field.
            switch (fieldNumber)
            {
                case 1:
                {
                    // The object is created only when a field is actually read. NoteObject
                    // registers it with the reader so that reference-tracked data pointing back at
                    // this object can resolve it. Every case repeats this guard because any field
                    // may be the first one in the stream.
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 1 is a varint read as a bool; a later field 1 overwrites it.
                    bool value = source.ReadBoolean();
                    instance.isMale = value;
                    continue;
                }
                case 2:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 2 is read as a 32-bit varint. Int32 fields like this one and Int64
                    // fields like exp must be written with matching types.
                    int value = source.ReadInt32();
                    instance.level = value;
                    continue;
                }
                case 3:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 3; like level, a repeated header simply replaces the previous value.
                    int value = source.ReadInt32();
                    instance.vipLevel = value;
                    continue;
                }
                case 4:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 4 is the only string field. RoleName is assigned only when ReadString
                    // gives a non-null value, so a null result leaves a name already present on a
                    // merged instance in place.
                    string value = source.ReadString();
                    if (value != null)
                    {
                        instance.RoleName = value;
                    }
                    continue;
                }
                case 5:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 5 uses Int64, so exp can hold values past the Int32 range, e.g.
                    // 3000000000, which the Int32 fields such as level could not carry.
                    long value = source.ReadInt64();
                    instance.exp = value;
                    continue;
                }
                case 6:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 6 pairs with exp and uses the same Int64 read.
                    long value = source.ReadInt64();
                    instance.expLimit = value;
                    continue;
                }
                case 7:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 7 is Int32, unlike power (field 8), which is Int64; the two are
                    // decoded with different readers.
                    int value = source.ReadInt32();
                    instance.combatPower = value;
                    continue;
                }
                case 8:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 8, Int64.
                    long value = source.ReadInt64();
                    instance.power = value;
                    continue;
                }
                case 9:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 9, Int64, paired with power the way expLimit is paired with exp.
                    long value = source.ReadInt64();
                    instance.powerLimit = value;
                    continue;
                }
                case 10:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 10, Int32; its limit arrives separately as field 11.
                    int value = source.ReadInt32();
                    instance.vipExp = value;
                    continue;
                }
                case 11:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 11, Int32.
                    int value = source.ReadInt32();
                    instance.vipExpLimit = value;
                    continue;
                }
                case 12:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 12, Int32, last value wins.
                    int value = source.ReadInt32();
                    instance.governingLevel = value;
                    continue;
                }
                case 13:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 13, Int32; fields 13 to 15 are three separate reputation values read
                    // independently.
                    int value = source.ReadInt32();
                    instance.reputation = value;
                    continue;
                }
                case 14:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 14, Int32.
                    int value = source.ReadInt32();
                    instance.limitReputation = value;
                    continue;
                }
                case 15:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 15, Int32.
                    int value = source.ReadInt32();
                    instance.reputationLevel = value;
                    continue;
                }
                case 0x10:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 16 (0x10), Int32.
                    int value = source.ReadInt32();
                    instance.diamond = value;
                    continue;
                }
                case 0x11:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 17 (0x11) is a nested message. The current energy object is passed in
                    // so that the incoming values merge into it instead of replacing it, and
                    // StartSubItem and EndSubItem confine the nested read to this field's
                    // length-prefixed bytes.
                    pb.Energy existingEnergy = instance.energy;
                    token = ProtoReader.StartSubItem(source);
                    pb.Energy readEnergy = Read(existingEnergy, source);
                    ProtoReader.EndSubItem(token, source);
                    energy = readEnergy;
                    // If the nested Read gives null, the energy already on instance is kept.
                    if (energy != null)
                    {
                        instance.energy = energy;
                    }
                    continue;
                }
                case 0x12:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 18 (0x12) is a repeated message. Each entry is its own length-prefixed
                    // item, and entries are appended after any skills already in the list.
                    List<pb.PlayerSkillInfo> list = instance.playerSkillInfo;
                    if (list == null)
                    {
                        list = new List<pb.PlayerSkillInfo>();
                    }
                    // FieldNumber is 18 here. The do-while reads the first entry at once, because
                    // the outer loop has already consumed its header, and then keeps going while
                    // the next header is also 18. For headers 18, 18, 19 it reads two skills and
                    // leaves 19 to the outer switch.
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.PlayerSkillInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        // Each entry is decoded into a fresh object (null is passed in), so list
                        // items never merge with one another or with earlier entries.
                        pb.PlayerSkillInfo item = Read((pb.PlayerSkillInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x13:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 19 (0x13) and field 28 (0x1c, resourceInfos) both hold BuildInfo
                    // entries and use the same Read overload, but they fill different lists.
                    List<pb.BuildInfo> list = instance.buildInfos;
                    if (list == null)
                    {
                        list = new List<pb.BuildInfo>();
                    }
                    // Entries of a repeated field need not be adjacent. If field 19 appears again
                    // after other fields, the outer switch re-enters this case and appends more
                    // entries to the same list.
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.BuildInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.BuildInfo item = Read((pb.BuildInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 20:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Fields 20 and 21 (0x15) both decode WarShipInfo entries; field 20 fills
                    // warShipsAll and field 21 fills warShipsIsHave.
                    List<pb.WarShipInfo> list = instance.warShipsAll;
                    if (list == null)
                    {
                        list = new List<pb.WarShipInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.WarShipInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.WarShipInfo item = Read((pb.WarShipInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x15:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 21, same entry type and loop as field 20 but a separate list.
                    List<pb.WarShipInfo> list = instance.warShipsIsHave;
                    if (list == null)
                    {
                        list = new List<pb.WarShipInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.WarShipInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.WarShipInfo item = Read((pb.WarShipInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x16:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 22 (0x16) merges into the current warshipInProduc. Fields 40 and 54
                    // follow the same pattern for warshipInUpdate and warshipInProduc2.
                    token = ProtoReader.StartSubItem(source);
                    pb.InProdutionWarship readWarship = Read(instance.warshipInProduc, source);
                    ProtoReader.EndSubItem(token, source);
                    warshipInProduc = readWarship;
                    // A null result leaves the existing warshipInProduc untouched.
                    if (warshipInProduc != null)
                    {
                        instance.warshipInProduc = warshipInProduc;
                    }
                    continue;
                }
                case 0x17:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 23 (0x17), a repeated MotherShipInfo, read with the same
                    // contiguous-run loop.
                    List<pb.MotherShipInfo> list = instance.motherShipInfos;
                    if (list == null)
                    {
                        list = new List<pb.MotherShipInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.MotherShipInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.MotherShipInfo item = Read((pb.MotherShipInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x18:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 24 (0x18), Int64.
                    long value = source.ReadInt64();
                    instance.PlayerID = value;
                    continue;
                }
                case 0x19:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 25 (0x19), Int32.
                    int value = source.ReadInt32();
                    instance.leadTroops = value;
                    continue;
                }
                case 0x1a:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 26 (0x1a), a repeated LevelBuf, each entry a new object.
                    List<pb.LevelBuf> list = instance.levelBufs;
                    if (list == null)
                    {
                        list = new List<pb.LevelBuf>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.LevelBuf> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.LevelBuf lb = Read((pb.LevelBuf)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(lb);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x1b:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 27 (0x1b), a repeated Card, appended in wire order.
                    List<pb.Card> list = instance.cards;
                    if (list == null)
                    {
                        list = new List<pb.Card>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.Card> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.Card card = Read((pb.Card)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(card);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x1c:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 28 (0x1c) reuses the BuildInfo reader from field 19 but fills
                    // resourceInfos.
                    List<pb.BuildInfo> list = instance.resourceInfos;
                    if (list == null)
                    {
                        list = new List<pb.BuildInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.BuildInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.BuildInfo item = Read((pb.BuildInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x1d:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 29 (0x1d) merges into the current techInProduc through the Read
                    // overload for InProdutionTech.
                    token = ProtoReader.StartSubItem(source);
                    pb.InProdutionTech readTech = Read(instance.techInProduc, source);
                    ProtoReader.EndSubItem(token, source);
                    techInProduc = readTech;
                    if (techInProduc != null)
                    {
                        instance.techInProduc = techInProduc;
                    }
                    continue;
                }
                case 30:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Fields 30, 32 (0x20) and 33 (0x21) all decode ItemInfo entries with the same
                    // loop, each into its own list.
                    List<pb.ItemInfo> list = instance.itemsAll;
                    if (list == null)
                    {
                        list = new List<pb.ItemInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.ItemInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.ItemInfo item = Read((pb.ItemInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x1f:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 31 (0x1f) merges into the current itemInProduc; a null result keeps
                    // the old one.
                    token = ProtoReader.StartSubItem(source);
                    pb.InProdutionItem readItem = Read(instance.itemInProduc, source);
                    ProtoReader.EndSubItem(token, source);
                    itemInProduc = readItem;
                    if (itemInProduc != null)
                    {
                        instance.itemInProduc = itemInProduc;
                    }
                    continue;
                }
                case 0x20:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 32 (0x20), ItemInfo entries for itemsInBackpack.
                    List<pb.ItemInfo> list = instance.itemsInBackpack;
                    if (list == null)
                    {
                        list = new List<pb.ItemInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.ItemInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.ItemInfo item = Read((pb.ItemInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x21:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 33 (0x21), ItemInfo entries for itemsInShop.
                    List<pb.ItemInfo> list = instance.itemsInShop;
                    if (list == null)
                    {
                        list = new List<pb.ItemInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.ItemInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.ItemInfo item = Read((pb.ItemInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x22:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 34 (0x22), a repeated FormationInfo.
                    List<pb.FormationInfo> list = instance.formationInfo;
                    if (list == null)
                    {
                        list = new List<pb.FormationInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.FormationInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.FormationInfo item = Read((pb.FormationInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x23:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 35 (0x23), a repeated MailInfo; entries keep their wire order.
                    List<pb.MailInfo> list = instance.mailInfos;
                    if (list == null)
                    {
                        list = new List<pb.MailInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.MailInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.MailInfo item = Read((pb.MailInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x24:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 36 (0x24) holds WarshipTeamInfo entries, the same type that field 63
                    // (0x3f) uses for enemyTeamInfos.
                    List<pb.WarshipTeamInfo> list = instance.warshipTeamInfos;
                    if (list == null)
                    {
                        list = new List<pb.WarshipTeamInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.WarshipTeamInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.WarshipTeamInfo item = Read((pb.WarshipTeamInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x25:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 37 (0x25), a repeated WarshipRepairInfo.
                    List<pb.WarshipRepairInfo> warshipRepairInfo = instance.warshipRepairInfo;
                    if (warshipRepairInfo == null)
                    {
                        warshipRepairInfo = new List<pb.WarshipRepairInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.WarshipRepairInfo> target = warshipRepairInfo;
                        token = ProtoReader.StartSubItem(source);
                        pb.WarshipRepairInfo item = Read((pb.WarshipRepairInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x26:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 38 (0x26), a repeated CollectInfo.
                    List<pb.CollectInfo> collectInfos = instance.collectInfos;
                    if (collectInfos == null)
                    {
                        collectInfos = new List<pb.CollectInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.CollectInfo> target = collectInfos;
                        token = ProtoReader.StartSubItem(source);
                        pb.CollectInfo item = Read((pb.CollectInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x27:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 39 (0x27) merges into the existing currentPoint, so a partial Point on
                    // the wire updates only the members it carries.
                    token = ProtoReader.StartSubItem(source);
                    pb.Point currentPoint = Read(instance.currentPoint, source);
                    ProtoReader.EndSubItem(token, source);
                    pb.Point point = currentPoint;
                    if (point != null)
                    {
                        instance.currentPoint = point;
                    }
                    continue;
                }
                case 40:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 40 borrows the warshipInProduc temporary, but the result is stored in
                    // warshipInUpdate. The variable's name does not decide which member is
                    // assigned.
                    token = ProtoReader.StartSubItem(source);
                    pb.InProdutionWarship warshipInUpdate = Read(instance.warshipInUpdate, source);
                    ProtoReader.EndSubItem(token, source);
                    warshipInProduc = warshipInUpdate;
                    if (warshipInProduc != null)
                    {
                        instance.warshipInUpdate = warshipInProduc;
                    }
                    continue;
                }
                case 0x29:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 41 (0x29), Int32.
                    int value = source.ReadInt32();
                    instance.nowPlayerGuideID = value;
                    continue;
                }
                case 0x2a:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 42 (0x2a), bool.
                    bool value = source.ReadBoolean();
                    instance.isBuyDailyReputation = value;
                    continue;
                }
                case 0x2b:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 43 (0x2b), Int32, separate from leadTroops (field 25).
                    int value = source.ReadInt32();
                    instance.otherTroops = value;
                    continue;
                }
                case 0x2c:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 44 (0x2c), Int32.
                    int value = source.ReadInt32();
                    instance.achievement = value;
                    continue;
                }
                case 0x2d:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 45 (0x2d), Int32, the limit paired with field 44.
                    int value = source.ReadInt32();
                    instance.achievementLimit = value;
                    continue;
                }
                case 0x2e:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 46 (0x2e), Int64, unlike the Int32 fields around it.
                    long value = source.ReadInt64();
                    instance.dailyTaskuID = value;
                    continue;
                }
                case 0x2f:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 47 (0x2f), read as Int32.
                    int value = source.ReadInt32();
                    instance.nextFreshTime = value;
                    continue;
                }
                case 0x30:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 48 (0x30), Int32 despite the bool-like name, so it is decoded as a
                    // count.
                    int value = source.ReadInt32();
                    instance.isFinishedDailyTaskCount = value;
                    continue;
                }
                case 0x31:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 49 (0x31), a repeated RankInfo.
                    List<pb.RankInfo> rankInfos = instance.rankInfos;
                    if (rankInfos == null)
                    {
                        rankInfos = new List<pb.RankInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.RankInfo> target = rankInfos;
                        token = ProtoReader.StartSubItem(source);
                        pb.RankInfo item = Read((pb.RankInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 50:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 50, Int32.
                    int value = source.ReadInt32();
                    instance.technologyPoint = value;
                    continue;
                }
                case 0x33:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 51 (0x33), a repeated Production.
                    List<pb.Production> list = instance.productions;
                    if (list == null)
                    {
                        list = new List<pb.Production>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.Production> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.Production item = Read((pb.Production)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x34:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 52 (0x34), Int64.
                    long value = source.ReadInt64();
                    instance.protectProduc = value;
                    continue;
                }
                case 0x35:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 53 (0x35), a repeated BuffInfo.
                    List<pb.BuffInfo> buffInfos = instance.buffInfos;
                    if (buffInfos == null)
                    {
                        buffInfos = new List<pb.BuffInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.BuffInfo> target = buffInfos;
                        token = ProtoReader.StartSubItem(source);
                        pb.BuffInfo item = Read((pb.BuffInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x36:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 54 (0x36) merges into warshipInProduc2, again through the shared
                    // temporary.
                    token = ProtoReader.StartSubItem(source);
                    pb.InProdutionWarship warshipInProduc2 = Read(instance.warshipInProduc2, source);
                    ProtoReader.EndSubItem(token, source);
                    warshipInProduc = warshipInProduc2;
                    if (warshipInProduc != null)
                    {
                        instance.warshipInProduc2 = warshipInProduc;
                    }
                    continue;
                }
                case 0x37:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 55 (0x37), Int32.
                    int value = source.ReadInt32();
                    instance.buyPowerCount = value;
                    continue;
                }
                case 0x38:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 56 (0x38), Int32.
                    int value = source.ReadInt32();
                    instance.baseBuildCount = value;
                    continue;
                }
                case 0x39:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 57 (0x39), Int32.
                    int value = source.ReadInt32();
                    instance.otherBuildCount = value;
                    continue;
                }
                case 0x3a:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 58 (0x3a), Int32. No case handles field 59, so a field 59 on the wire
                    // goes to AppendExtensionData like any other unknown number.
                    int value = source.ReadInt32();
                    instance.rechargeDiamond = value;
                    continue;
                }
                case 60:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 60 merges into recharges. The result is checked directly, without a
                    // temporary, and null keeps the old value.
                    token = ProtoReader.StartSubItem(source);
                    pb.RewardInfo readRecharges = Read(instance.recharges, source);
                    ProtoReader.EndSubItem(token, source);
                    if (readRecharges != null)
                    {
                        instance.recharges = readRecharges;
                    }
                    continue;
                }
                case 0x3d:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 61 (0x3d), a repeated FriendInfo.
                    List<pb.FriendInfo> list = instance.friendInfos;
                    if (list == null)
                    {
                        list = new List<pb.FriendInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.FriendInfo> target = list;
                        token = ProtoReader.StartSubItem(source);
                        pb.FriendInfo item = Read((pb.FriendInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x3e:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 62 (0x3e), bool.
                    bool value = source.ReadBoolean();
                    instance.isInGuild = value;
                    continue;
                }
                case 0x3f:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 63 (0x3f) reuses the WarshipTeamInfo reader from field 36, but the
                    // entries go to enemyTeamInfos.
                    List<pb.WarshipTeamInfo> enemyTeamInfos = instance.enemyTeamInfos;
                    if (enemyTeamInfos == null)
                    {
                        enemyTeamInfos = new List<pb.WarshipTeamInfo>();
                    }
                    repeatedField = source.FieldNumber;
                    do
                    {
                        List<pb.WarshipTeamInfo> target = enemyTeamInfos;
                        token = ProtoReader.StartSubItem(source);
                        pb.WarshipTeamInfo item = Read((pb.WarshipTeamInfo)null, source);
                        ProtoReader.EndSubItem(token, source);
                        target.Add(item);
                    }
                    while (source.TryReadFieldHeader(repeatedField));
                    continue;
                }
                case 0x40:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 64 (0x40), bool.
                    bool value = source.ReadBoolean();
                    instance.isProtected = value;
                    continue;
                }
                case 0x41:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 65 (0x41) is the only repeated scalar in this message. The wire type
                    // of the header that was just read decides which branch below runs.
                    List<bool> isBuyVipPack = instance.isBuyVipPack;
                    if (isBuyVipPack == null)
                    {
                        isBuyVipPack = new List<bool>();
                    }
                    // A repeated scalar can arrive in two encodings, and a reader has to accept
                    // both. Unpacked means one varint per entry, each with its own header of wire
                    // type Variant. Packed means a single length-delimited blob (WireType.String)
                    // that holds every varint. For example, true, false, true on field 65 unpacked
                    // is 0x88 0x04 0x01 0x88 0x04 0x00 0x88 0x04 0x01. Packed, it is 0x8A 0x04
                    // 0x03 0x01 0x00 0x01.
                    if (source.WireType != WireType.String)
                    {
                        // Unpacked: every bool carries its own header, so the run continues only
                        // while the next header is 65 again, the same way the message lists work.
                        repeatedField = source.FieldNumber;
                        do
                        {
                            isBuyVipPack.Add(source.ReadBoolean());
                        }
                        while (source.TryReadFieldHeader(repeatedField));
                    }
                    else
                    {
                        // Packed: StartSubItem opens the length-delimited blob, and the loop reads
                        // varints until HasSubValue reports that the blob's bytes are used up.
                        // EndSubItem then closes the blob before the loop breaks.
                        token = ProtoReader.StartSubItem(source);
                        while (true)
                        {
                            // No TryReadFieldHeader is used here. A second packed block for field
                            // 65 later in the stream comes back through the outer switch and
                            // appends more values.
                            if (!ProtoReader.HasSubValue(WireType.Variant, source))
                            {
                                ProtoReader.EndSubItem(token, source);
                                break;
                            }
                            isBuyVipPack.Add(source.ReadBoolean());
                        }
                    }
                    continue;
                }
                case 0x42:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 66 (0x42) merges into the existing weekRewards; null keeps it.
                    token = ProtoReader.StartSubItem(source);
                    pb.WeekReward readWeekRewards = Read(instance.weekRewards, source);
                    ProtoReader.EndSubItem(token, source);
                    if (readWeekRewards != null)
                    {
                        instance.weekRewards = readWeekRewards;
                    }
                    continue;
                }
                case 0x43:
                {
                    if (instance == null)
                    {
                        pb.PlayerInfo created = new pb.PlayerInfo();
                        ProtoReader.NoteObject(created, source);
                        instance = created;
                    }
                    // Field 67 (0x43) merges into dailyReward. It is the highest field number with
                    // a case; any number above it ends up as extension data.
                    token = ProtoReader.StartSubItem(source);
                    pb.DailyReward readReward = Read(instance.dailyReward, source);
                    ProtoReader.EndSubItem(token, source);
                    pb.DailyReward dailyReward = readReward;
                    if (dailyReward != null)
                    {
                        instance.dailyReward = dailyReward;
                    }
                    continue;
                }
            }
            // Only field numbers with no case get here. The instance has to exist first because
            // the unknown field's bytes are stored on it.
            if (instance == null)
            {
                pb.PlayerInfo created = new pb.PlayerInfo();
                ProtoReader.NoteObject(created, source);
                instance = created;
            }
            // AppendExtensionData takes an IExtensible, so PlayerInfo implements it. The unknown
            // field is kept in the object's extension storage instead of being dropped.
            source.AppendExtensionData(instance);
        }
        // When no instance was passed in and the message had zero fields, nothing in the loop
        // created one. Building it here means that empty input yields a default PlayerInfo instead
        // of null.
        if (instance == null)
        {
            pb.PlayerInfo created = new pb.PlayerInfo();
            ProtoReader.NoteObject(created, source);
            instance = created;
        }
        // When the caller supplied instance, this is the same reference with the new fields merged
        // in.
        return instance;
    }
}
