/*
 * Serializes a group of message types from the `pb` namespace in the protobuf wire format, using
 * one pair of static `Write` and `Read` overloads per type that the compiler picks by argument
 * type. Each `Write` first rejects subclasses. It then emits every field that differs from its
 * default as a header followed by its value, in ascending field-number order, and finally appends
 * any kept unknown fields. Each `Read` loops over field headers until the reader reports the end,
 * merges each known field into the target object, creating the object on demand, and keeps unknown
 * fields as extension data. Nested messages are framed on both sides with a
 * `StartSubItem`/`EndSubItem` pair around a recursive call to the nested type's overload, so the
 * two calls must always bracket exactly one nested write or read. The only state shared between
 * calls is the `ProtoWriter` or `ProtoReader` passed down the chain.
 */
using System;

using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class ProtoModelSerializer : TypeModel {

  /// <summary>
  /// Merges a `BuildCancelReq` from the reader into `obj`, or into a new instance when `obj` is
  /// null. The result is never null, even for an empty message.
  /// </summary>
  static pb.BuildCancelReq Read(pb.BuildCancelReq obj, ProtoReader reader) {
    int field;
    // `ReadFieldHeader` returns the field number of the next header, or 0 once the current message
    // or sub-item has been consumed, which ends the loop.
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
      case 1: {
        // `obj` may still be null when the first field arrives. The new instance is registered
        // with the reader through `NoteObject` before any field is stored on it.
        if (((object) (obj))==null) {
          pb.BuildCancelReq created = (new pb.BuildCancelReq());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        long value = reader.ReadInt64();
        obj.uID = value;
        // `continue` skips the extension-data fallback below, which only unmatched field numbers
        // reach.
        continue;
      }
      }
      // Any field number without a `case` falls out of the switch. The object must exist before
      // the raw field can be attached to it.
      if (((object) (obj))==null) {
        pb.BuildCancelReq created = (new pb.BuildCancelReq());
        ProtoReader.NoteObject(((object) (created)), reader);
        obj = created;
      }
      // Stores the unrecognised field on `obj` instead of discarding it, so the matching `Write`
      // overload can emit it again through `ProtoWriter.AppendExtensionData`.
      reader.AppendExtensionData(obj);
    }
    // Covers a zero-length message: no header was read, so a default instance is created here and
    // returned.
    if (((object) (obj))==null) {
      pb.BuildCancelReq created = (new pb.BuildCancelReq());
      ProtoReader.NoteObject(((object) (created)), reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes a `BuildInfo` as fields 1 to 10 plus 20 and 21. Field 8 holds a nested `Energy`
  /// message, and the other fields are scalars.
  /// </summary>
  static void Write(pb.BuildInfo obj, ProtoWriter writer) {
    // Requires the exact runtime type. A subclass instance throws instead of being written with
    // only the base layout this method knows.
    if (((object) (((object) (obj)).GetType()))!=((object) (typeof(pb.BuildInfo)))) TypeModel.ThrowUnexpectedSubtype(typeof(pb.BuildInfo), (((object) (obj)).GetType()));
    // A zero `uID` produces no bytes, and the reader then leaves the field at its default. As a
    // result, 0 and "absent" round-trip to the same value. For example, uID 5 is written as header
    // 0x08 ((1<<3)|0) followed by the varint 0x05.
    long uID = obj.uID;
    if (uID!=((long) (0))) {
      ProtoWriter.WriteFieldHeader((int) (1), WireType.Variant, writer);
      ProtoWriter.WriteInt64(uID, writer);
    }
    bool isUnlock = obj.isUnlock;
    // A boolean is written only when true. False is the default and is omitted.
    if (isUnlock) {
      ProtoWriter.WriteFieldHeader((int) (2), WireType.Variant, writer);
      ProtoWriter.WriteBoolean(isUnlock, writer);
    }
    bool isOperate = obj.isOperate;
    if (isOperate) {
      ProtoWriter.WriteFieldHeader((int) (3), WireType.Variant, writer);
      ProtoWriter.WriteBoolean(isOperate, writer);
    }
    int level = obj.level;
    // `WriteInt32` uses a plain varint, so by the protobuf encoding rules a negative level costs
    // ten bytes rather than one or two.
    if (level!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (4), WireType.Variant, writer);
      ProtoWriter.WriteInt32(level, writer);
    }
    int limitLevel = obj.limitLevel;
    if (limitLevel!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (5), WireType.Variant, writer);
      ProtoWriter.WriteInt32(limitLevel, writer);
    }
    int updateLeftTime = obj.updateLeftTime;
    if (updateLeftTime!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (6), WireType.Variant, writer);
      ProtoWriter.WriteInt32(updateLeftTime, writer);
    }
    int totalUpgradeTime = obj.totalUpgradeTime;
    if (totalUpgradeTime!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (7), WireType.Variant, writer);
      ProtoWriter.WriteInt32(totalUpgradeTime, writer);
    }
    // A null `energy` writes nothing for field 8. The empty `if` branch is the "skip" path.
    pb.Energy energy = obj.energy;
    if (((object) (energy))==null) {
    }
    else {
      // `WireType.String` is the length-delimited wire type 2, so the header is (8<<3)|2 = 0x42.
      ProtoWriter.WriteFieldHeader((int) (8), WireType.String, writer);
      // The token from `StartSubItem` must be handed to `EndSubItem` after the nested write. That
      // call completes the length prefix of the block, and leaving it out would corrupt the
      // framing of every following field.
      SubItemToken token = ProtoWriter.StartSubItem(((object) (energy)), writer);
      // Overload resolution sends this call to the `pb.Energy` writer, not back into this method.
      Write(energy, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    int id = obj.ID;
    if (id!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (9), WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
    }
    int locIndex = obj.LocIndex;
    if (locIndex!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (10), WireType.Variant, writer);
      ProtoWriter.WriteInt32(locIndex, writer);
    }
    float startUpgradeTimestamp = obj.startUpgradeTimestamp;
    // The float comparison treats -0.0 as equal to 0, so negative zero is omitted. NaN compares
    // unequal, so NaN is written.
    if (startUpgradeTimestamp!=((float) (0))) {
      // Field numbers of 16 and above need a two-byte header. Here (20<<3)|5 = 165 encodes as 0xA5
      // 0x01, followed by four bytes of the float.
      ProtoWriter.WriteFieldHeader((int) (20), WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(startUpgradeTimestamp, writer);
    }
    float endUpgradeTimestamp = obj.endUpgradeTimestamp;
    if (endUpgradeTimestamp!=((float) (0))) {
      ProtoWriter.WriteFieldHeader((int) (21), WireType.Fixed32, writer);
      ProtoWriter.WriteSingle(endUpgradeTimestamp, writer);
    }
    // Unknown fields kept from an earlier `Read` are written after all known fields.
    ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Merges a `BuildInfo` into `obj` or into a new instance. Scalar fields that repeat in the
  /// stream are overwritten, so the last occurrence wins. Fields may arrive in any order, because
  /// each one is matched by its number alone.
  /// </summary>
  static pb.BuildInfo Read(pb.BuildInfo obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
      case 1: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        long value = reader.ReadInt64();
        obj.uID = value;
        continue;
      }
      case 2: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        bool value = reader.ReadBoolean();
        obj.isUnlock = value;
        continue;
      }
      case 3: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        bool value = reader.ReadBoolean();
        obj.isOperate = value;
        continue;
      }
      case 4: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.level = value;
        continue;
      }
      case 5: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.limitLevel = value;
        continue;
      }
      case 6: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.updateLeftTime = value;
        continue;
      }
      case 7: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.totalUpgradeTime = value;
        continue;
      }
      case 8: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        // The existing `energy` is passed in, so a second occurrence of field 8 goes to the
        // `Energy` reader together with the object already built instead of starting from null.
        pb.Energy current = obj.energy;
        // Confines the nested read to the length prefix just read. `EndSubItem` must follow, so
        // that the outer loop resumes exactly after the sub-message.
        SubItemToken token = ProtoReader.StartSubItem(reader);
        pb.Energy result = Read(current, reader);
        ProtoReader.EndSubItem(token, reader);
        pb.Energy energy = result;
        // A null result leaves any previously assigned `energy` in place rather than clearing it.
        if (((object) (energy))!=null) {
          obj.energy = energy;
        }
        continue;
      }
      case 9: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.ID = value;
        continue;
      }
      case 10: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.LocIndex = value;
        continue;
      }
      case 20: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        // `ReadSingle` expects the Fixed32 wire type that the `Write` overload uses for fields 20
        // and 21.
        float value = reader.ReadSingle();
        obj.startUpgradeTimestamp = value;
        continue;
      }
      case 21: {
        if (((object) (obj))==null) {
          pb.BuildInfo created = (new pb.BuildInfo());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        float value = reader.ReadSingle();
        obj.endUpgradeTimestamp = value;
        continue;
      }
      }
      // Unknown fields, including any number between 11 and 19, end up here.
      if (((object) (obj))==null) {
        pb.BuildInfo created = (new pb.BuildInfo());
        ProtoReader.NoteObject(((object) (created)), reader);
        obj = created;
      }
      reader.AppendExtensionData(obj);
    }
    if (((object) (obj))==null) {
      pb.BuildInfo created = (new pb.BuildInfo());
      ProtoReader.NoteObject(((object) (created)), reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes a `BuildOperateCompleteRep`. It uses the same field layout as `BuildOperateRep` and
  /// `BuildSpeedUpRep`: a flag in field 1, a nested `BuildInfo` in field 2, and a long in field 22.
  /// </summary>
  static void Write(pb.BuildOperateCompleteRep obj, ProtoWriter writer) {
    if (((object) (((object) (obj)).GetType()))!=((object) (typeof(pb.BuildOperateCompleteRep)))) TypeModel.ThrowUnexpectedSubtype(typeof(pb.BuildOperateCompleteRep), (((object) (obj)).GetType()));
    bool isSuccess = obj.isSuccess;
    if (isSuccess) {
      ProtoWriter.WriteFieldHeader((int) (1), WireType.Variant, writer);
      ProtoWriter.WriteBoolean(isSuccess, writer);
    }
    pb.BuildInfo buildInfo = obj.buildInfo;
    if (((object) (buildInfo))==null) {
    }
    else {
      ProtoWriter.WriteFieldHeader((int) (2), WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(((object) (buildInfo)), writer);
      // Calls the `BuildInfo` writer above, which applies its own exact-type check to the nested
      // object.
      Write(buildInfo, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    long producID = obj.producID;
    if (producID!=((long) (0))) {
      // The header for field 22 is (22<<3)|0 = 176, which encodes as the two bytes 0xB0 0x01.
      ProtoWriter.WriteFieldHeader((int) (22), WireType.Variant, writer);
      ProtoWriter.WriteInt64(producID, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads the three fields above. Field 2 goes through the `BuildInfo` reader with the current
  /// `buildInfo`, so repeated occurrences accumulate into one object.
  /// </summary>
  static pb.BuildOperateCompleteRep Read(pb.BuildOperateCompleteRep obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
      case 1: {
        if (((object) (obj))==null) {
          pb.BuildOperateCompleteRep created = (new pb.BuildOperateCompleteRep());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        bool value = reader.ReadBoolean();
        obj.isSuccess = value;
        continue;
      }
      case 2: {
        if (((object) (obj))==null) {
          pb.BuildOperateCompleteRep created = (new pb.BuildOperateCompleteRep());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        pb.BuildInfo current = obj.buildInfo;
        SubItemToken token = ProtoReader.StartSubItem(reader);
        // `Read(BuildInfo)` creates an instance when `current` is null, so a present but empty
        // field 2 still yields a non-null `buildInfo`.
        pb.BuildInfo result = Read(current, reader);
        ProtoReader.EndSubItem(token, reader);
        pb.BuildInfo buildInfo = result;
        if (((object) (buildInfo))!=null) {
          obj.buildInfo = buildInfo;
        }
        continue;
      }
      case 22: {
        if (((object) (obj))==null) {
          pb.BuildOperateCompleteRep created = (new pb.BuildOperateCompleteRep());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        long value = reader.ReadInt64();
        obj.producID = value;
        continue;
      }
      }
      if (((object) (obj))==null) {
        pb.BuildOperateCompleteRep created = (new pb.BuildOperateCompleteRep());
        ProtoReader.NoteObject(((object) (created)), reader);
        obj = created;
      }
      reader.AppendExtensionData(obj);
    }
    if (((object) (obj))==null) {
      pb.BuildOperateCompleteRep created = (new pb.BuildOperateCompleteRep());
      ProtoReader.NoteObject(((object) (created)), reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes a `BuildOperateQueue`, which uses only field numbers 5 and 6. Lower numbers arriving on
  /// read fall into extension data.
  /// </summary>
  static void Write(pb.BuildOperateQueue obj, ProtoWriter writer) {
    if (((object) (((object) (obj)).GetType()))!=((object) (typeof(pb.BuildOperateQueue)))) TypeModel.ThrowUnexpectedSubtype(typeof(pb.BuildOperateQueue), (((object) (obj)).GetType()));
    int updateFinishTime = obj.updateFinishTime;
    if (updateFinishTime!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (5), WireType.Variant, writer);
      ProtoWriter.WriteInt32(updateFinishTime, writer);
    }
    int totalUpgradeTime = obj.totalUpgradeTime;
    if (totalUpgradeTime!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (6), WireType.Variant, writer);
      ProtoWriter.WriteInt32(totalUpgradeTime, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// A stream containing only fields 5 and 6 fills both values. Anything else is kept as extension
  /// data.
  /// </summary>
  static pb.BuildOperateQueue Read(pb.BuildOperateQueue obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
      case 5: {
        if (((object) (obj))==null) {
          pb.BuildOperateQueue created = (new pb.BuildOperateQueue());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.updateFinishTime = value;
        continue;
      }
      case 6: {
        if (((object) (obj))==null) {
          pb.BuildOperateQueue created = (new pb.BuildOperateQueue());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.totalUpgradeTime = value;
        continue;
      }
      }
      if (((object) (obj))==null) {
        pb.BuildOperateQueue created = (new pb.BuildOperateQueue());
        ProtoReader.NoteObject(((object) (created)), reader);
        obj = created;
      }
      reader.AppendExtensionData(obj);
    }
    if (((object) (obj))==null) {
      pb.BuildOperateQueue created = (new pb.BuildOperateQueue());
      ProtoReader.NoteObject(((object) (created)), reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes a `BuildOperateRep` with the same field numbers and wire types as the two other reply
  /// types in this file. For equal values, all three produce identical bytes.
  /// </summary>
  static void Write(pb.BuildOperateRep obj, ProtoWriter writer) {
    if (((object) (((object) (obj)).GetType()))!=((object) (typeof(pb.BuildOperateRep)))) TypeModel.ThrowUnexpectedSubtype(typeof(pb.BuildOperateRep), (((object) (obj)).GetType()));
    bool isSuccess = obj.isSuccess;
    if (isSuccess) {
      ProtoWriter.WriteFieldHeader((int) (1), WireType.Variant, writer);
      ProtoWriter.WriteBoolean(isSuccess, writer);
    }
    pb.BuildInfo buildInfo = obj.buildInfo;
    if (((object) (buildInfo))==null) {
    }
    else {
      ProtoWriter.WriteFieldHeader((int) (2), WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(((object) (buildInfo)), writer);
      Write(buildInfo, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    long producID = obj.producID;
    if (producID!=((long) (0))) {
      ProtoWriter.WriteFieldHeader((int) (22), WireType.Variant, writer);
      ProtoWriter.WriteInt64(producID, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Mirrors the writer above: field 1 holds a boolean, field 2 a nested `BuildInfo`, and field 22
  /// a varint long.
  /// </summary>
  static pb.BuildOperateRep Read(pb.BuildOperateRep obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
      case 1: {
        if (((object) (obj))==null) {
          pb.BuildOperateRep created = (new pb.BuildOperateRep());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        bool value = reader.ReadBoolean();
        obj.isSuccess = value;
        continue;
      }
      case 2: {
        if (((object) (obj))==null) {
          pb.BuildOperateRep created = (new pb.BuildOperateRep());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        pb.BuildInfo current = obj.buildInfo;
        SubItemToken token = ProtoReader.StartSubItem(reader);
        pb.BuildInfo result = Read(current, reader);
        ProtoReader.EndSubItem(token, reader);
        pb.BuildInfo buildInfo = result;
        if (((object) (buildInfo))!=null) {
          obj.buildInfo = buildInfo;
        }
        continue;
      }
      case 22: {
        if (((object) (obj))==null) {
          pb.BuildOperateRep created = (new pb.BuildOperateRep());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        long value = reader.ReadInt64();
        obj.producID = value;
        continue;
      }
      }
      if (((object) (obj))==null) {
        pb.BuildOperateRep created = (new pb.BuildOperateRep());
        ProtoReader.NoteObject(((object) (created)), reader);
        obj = created;
      }
      reader.AppendExtensionData(obj);
    }
    if (((object) (obj))==null) {
      pb.BuildOperateRep created = (new pb.BuildOperateRep());
      ProtoReader.NoteObject(((object) (created)), reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes a `BuildOperateReq`. Unlike `BuildInfo`, where the same values sit at fields 9 and 10,
  /// here `ID` is field 2 and `locIndex` is field 3.
  /// </summary>
  static void Write(pb.BuildOperateReq obj, ProtoWriter writer) {
    if (((object) (((object) (obj)).GetType()))!=((object) (typeof(pb.BuildOperateReq)))) TypeModel.ThrowUnexpectedSubtype(typeof(pb.BuildOperateReq), (((object) (obj)).GetType()));
    long uID = obj.uID;
    if (uID!=((long) (0))) {
      ProtoWriter.WriteFieldHeader((int) (1), WireType.Variant, writer);
      ProtoWriter.WriteInt64(uID, writer);
    }
    int id = obj.ID;
    if (id!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (2), WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
    }
    int locIndex = obj.locIndex;
    if (locIndex!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (3), WireType.Variant, writer);
      ProtoWriter.WriteInt32(locIndex, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Field 2 sets `ID` and field 3 sets `locIndex`. Both are read as plain varint int32 values.
  /// </summary>
  static pb.BuildOperateReq Read(pb.BuildOperateReq obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
      case 1: {
        if (((object) (obj))==null) {
          pb.BuildOperateReq created = (new pb.BuildOperateReq());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        long value = reader.ReadInt64();
        obj.uID = value;
        continue;
      }
      case 2: {
        if (((object) (obj))==null) {
          pb.BuildOperateReq created = (new pb.BuildOperateReq());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.ID = value;
        continue;
      }
      case 3: {
        if (((object) (obj))==null) {
          pb.BuildOperateReq created = (new pb.BuildOperateReq());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.locIndex = value;
        continue;
      }
      }
      if (((object) (obj))==null) {
        pb.BuildOperateReq created = (new pb.BuildOperateReq());
        ProtoReader.NoteObject(((object) (created)), reader);
        obj = created;
      }
      reader.AppendExtensionData(obj);
    }
    if (((object) (obj))==null) {
      pb.BuildOperateReq created = (new pb.BuildOperateReq());
      ProtoReader.NoteObject(((object) (created)), reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes a `BuildSpeedUpRep`. It is laid out exactly like `BuildOperateRep`, including the
  /// nested `BuildInfo` in field 2.
  /// </summary>
  static void Write(pb.BuildSpeedUpRep obj, ProtoWriter writer) {
    if (((object) (((object) (obj)).GetType()))!=((object) (typeof(pb.BuildSpeedUpRep)))) TypeModel.ThrowUnexpectedSubtype(typeof(pb.BuildSpeedUpRep), (((object) (obj)).GetType()));
    bool isSuccess = obj.isSuccess;
    if (isSuccess) {
      ProtoWriter.WriteFieldHeader((int) (1), WireType.Variant, writer);
      ProtoWriter.WriteBoolean(isSuccess, writer);
    }
    pb.BuildInfo buildInfo = obj.buildInfo;
    if (((object) (buildInfo))==null) {
    }
    else {
      ProtoWriter.WriteFieldHeader((int) (2), WireType.String, writer);
      SubItemToken token = ProtoWriter.StartSubItem(((object) (buildInfo)), writer);
      Write(buildInfo, writer);
      ProtoWriter.EndSubItem(token, writer);
    }
    long producID = obj.producID;
    if (producID!=((long) (0))) {
      ProtoWriter.WriteFieldHeader((int) (22), WireType.Variant, writer);
      ProtoWriter.WriteInt64(producID, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads `BuildSpeedUpRep`. The nested `BuildInfo` is merged in the same way as in the other
  /// reply readers.
  /// </summary>
  static pb.BuildSpeedUpRep Read(pb.BuildSpeedUpRep obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
      case 1: {
        if (((object) (obj))==null) {
          pb.BuildSpeedUpRep created = (new pb.BuildSpeedUpRep());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        bool value = reader.ReadBoolean();
        obj.isSuccess = value;
        continue;
      }
      case 2: {
        if (((object) (obj))==null) {
          pb.BuildSpeedUpRep created = (new pb.BuildSpeedUpRep());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        pb.BuildInfo current = obj.buildInfo;
        SubItemToken token = ProtoReader.StartSubItem(reader);
        pb.BuildInfo result = Read(current, reader);
        ProtoReader.EndSubItem(token, reader);
        pb.BuildInfo buildInfo = result;
        if (((object) (buildInfo))!=null) {
          obj.buildInfo = buildInfo;
        }
        continue;
      }
      case 22: {
        if (((object) (obj))==null) {
          pb.BuildSpeedUpRep created = (new pb.BuildSpeedUpRep());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        long value = reader.ReadInt64();
        obj.producID = value;
        continue;
      }
      }
      if (((object) (obj))==null) {
        pb.BuildSpeedUpRep created = (new pb.BuildSpeedUpRep());
        ProtoReader.NoteObject(((object) (created)), reader);
        obj = created;
      }
      reader.AppendExtensionData(obj);
    }
    if (((object) (obj))==null) {
      pb.BuildSpeedUpRep created = (new pb.BuildSpeedUpRep());
      ProtoReader.NoteObject(((object) (created)), reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes a `BuildSpeedUpReq`, which carries only `uID` in field 1. A zero `uID` gives an empty
  /// message body.
  /// </summary>
  static void Write(pb.BuildSpeedUpReq obj, ProtoWriter writer) {
    if (((object) (((object) (obj)).GetType()))!=((object) (typeof(pb.BuildSpeedUpReq)))) TypeModel.ThrowUnexpectedSubtype(typeof(pb.BuildSpeedUpReq), (((object) (obj)).GetType()));
    long uID = obj.uID;
    if (uID!=((long) (0))) {
      ProtoWriter.WriteFieldHeader((int) (1), WireType.Variant, writer);
      ProtoWriter.WriteInt64(uID, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// An empty body still returns a new default instance, whose `uID` is 0.
  /// </summary>
  static pb.BuildSpeedUpReq Read(pb.BuildSpeedUpReq obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
      case 1: {
        if (((object) (obj))==null) {
          pb.BuildSpeedUpReq created = (new pb.BuildSpeedUpReq());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        long value = reader.ReadInt64();
        obj.uID = value;
        continue;
      }
      }
      if (((object) (obj))==null) {
        pb.BuildSpeedUpReq created = (new pb.BuildSpeedUpReq());
        ProtoReader.NoteObject(((object) (created)), reader);
        obj = created;
      }
      reader.AppendExtensionData(obj);
    }
    if (((object) (obj))==null) {
      pb.BuildSpeedUpReq created = (new pb.BuildSpeedUpReq());
      ProtoReader.NoteObject(((object) (created)), reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes a `Card` as two varint fields. A card whose `ID` and `Score` are both 0 produces no
  /// bytes apart from any extension data.
  /// </summary>
  static void Write(pb.Card obj, ProtoWriter writer) {
    if (((object) (((object) (obj)).GetType()))!=((object) (typeof(pb.Card)))) TypeModel.ThrowUnexpectedSubtype(typeof(pb.Card), (((object) (obj)).GetType()));
    int id = obj.ID;
    if (id!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (1), WireType.Variant, writer);
      ProtoWriter.WriteInt32(id, writer);
    }
    int score = obj.Score;
    if (score!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (2), WireType.Variant, writer);
      ProtoWriter.WriteInt32(score, writer);
    }
    ProtoWriter.AppendExtensionData(obj, writer);
  }

  /// <summary>
  /// Reads `Card` fields 1 and 2. A negative value written in ten bytes decodes back to the same
  /// int32.
  /// </summary>
  static pb.Card Read(pb.Card obj, ProtoReader reader) {
    int field;
    while ((field = reader.ReadFieldHeader()) > 0) {
      switch (field) {
      case 1: {
        if (((object) (obj))==null) {
          pb.Card created = (new pb.Card());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.ID = value;
        continue;
      }
      case 2: {
        if (((object) (obj))==null) {
          pb.Card created = (new pb.Card());
          ProtoReader.NoteObject(((object) (created)), reader);
          obj = created;
        }
        int value = reader.ReadInt32();
        obj.Score = value;
        continue;
      }
      }
      if (((object) (obj))==null) {
        pb.Card created = (new pb.Card());
        ProtoReader.NoteObject(((object) (created)), reader);
        obj = created;
      }
      reader.AppendExtensionData(obj);
    }
    if (((object) (obj))==null) {
      pb.Card created = (new pb.Card());
      ProtoReader.NoteObject(((object) (created)), reader);
      obj = created;
    }
    return obj;
  }

  /// <summary>
  /// Writes a `ChaterInfo`. It has varint fields 1, 2, 4, 5 and 6 and length-delimited strings in
  /// fields 3 and 7.
  /// </summary>
  static void Write(pb.ChaterInfo obj, ProtoWriter writer) {
    if (((object) (((object) (obj)).GetType()))!=((object) (typeof(pb.ChaterInfo)))) TypeModel.ThrowUnexpectedSubtype(typeof(pb.ChaterInfo), (((object) (obj)).GetType()));
    long uID = obj.uID;
    if (uID!=((long) (0))) {
      ProtoWriter.WriteFieldHeader((int) (1), WireType.Variant, writer);
      ProtoWriter.WriteInt64(uID, writer);
    }
    bool isMale = obj.isMale;
    if (isMale) {
      ProtoWriter.WriteFieldHeader((int) (2), WireType.Variant, writer);
      ProtoWriter.WriteBoolean(isMale, writer);
    }
    string name = obj.name;
    // A null string and an empty string both produce no bytes, so a reader cannot tell them apart.
    // For example, `name` "Ann" becomes header 0x1A, length 3, then its UTF-8 bytes.
    if (((object) (name))!=null) {
      if (!(name == ""))
      {
        ProtoWriter.WriteFieldHeader((int) (3), WireType.String, writer);
        ProtoWriter.WriteString(name, writer);
      }
    }
    int vipLevel = obj.vipLevel;
    if (vipLevel!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (4), WireType.Variant, writer);
      ProtoWriter.WriteInt32(vipLevel, writer);
    }
    int level = obj.level;
    if (level!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (5), WireType.Variant, writer);
      ProtoWriter.WriteInt32(level, writer);
    }
    int combatPower = obj.combatPower;
    if (combatPower!=((int) (0))) {
      ProtoWriter.WriteFieldHeader((int) (6), WireType.Variant, writer);
      ProtoWriter.WriteInt32(combatPower, writer);
    }
    string league = obj.league;
    if (((object) (league))!=null) {
      // Same null-or-empty rule as `name`. `league` is written as field 7 with header (7<<3)|2 =
      // 0x3A.
      if (!(league == ""))
      {
        ProtoWriter.WriteFieldHeader((int) (7), WireType.String, writer);
        ProtoWriter.WriteString(league, writer);
      }
    }
    // Extension data follows the last known field, field 7.
    ProtoWriter.AppendExtensionData(obj, writer);
  }
}
