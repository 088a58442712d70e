/*
 * Serializes and deserializes a group of protobuf-net message types with explicit per-field code
 * inside the partial TypeModel class. Each Write overload accepts only the exact declared type. It
 * emits each non-default scalar and each non-null nested message or list element with its field
 * number and wire type, then any stored extension data. Each Read overload walks field headers
 * until the current message or sub-item ends, creates the target instance when first needed, fills
 * members by field number, and keeps unknown fields as extension data. Nested messages go to the
 * matching overload between StartSubItem and EndSubItem, so the overloads call one another across
 * types, and enum members map to fixed wire integers in both directions.
 */
#pragma warning disable CS1591, CS0612, CS3021, IDE1006

  // Serializer
  public sealed partial class ProtoModelSerializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads an AttackedBossLog from the current message scope, merging into a, which may be null.
    /// Field 1 fills surplusHpScale, field 2 the nested guild value and field 3 the top10 list. Any
    /// other field number is kept as extension data. The returned value is never null.
    /// </summary>
    private static global::pb.AttackedBossLog Read(global::pb.AttackedBossLog a, global::ProtoBuf.ProtoReader b) {
      int c;
      // ReadFieldHeader returns 0 once the current message or sub-item has no bytes left, which
      // ends the loop; any positive value is the field number of the next entry.
      while ((c = b.ReadFieldHeader()) > 0) {
        int args;
        switch (c) {
          case 1:
          // The instance is created lazily, only when a field actually arrives and the caller
          // passed null. NoteObject registers the new object with the reader before any member is
          // set on it.
          if(a == null) {
            global::pb.AttackedBossLog tmp = new global::pb.AttackedBossLog();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          // Field 1 is a varint Int32; if field 1 occurs twice in the stream, the later value
          // overwrites the earlier one.
          args = b.ReadInt32()
          ;
          a.surplusHpScale = args;
          break;
          case 2:
          if(a == null) {
            global::pb.AttackedBossLog tmp = new global::pb.AttackedBossLog();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          // The current member value is passed to the nested Read so a repeated field 2 merges
          // into the existing object. StartSubItem limits reading to the length-delimited
          // sub-message, and EndSubItem returns the reader to the outer message.
          var tmp2 = a.myGuildValue;
          var tmp3 = global::ProtoBuf.ProtoReader.StartSubItem(b);
          var tmp4 = Read(tmp2, b);
          global::ProtoBuf.ProtoReader.EndSubItem(tmp3, b);
          global::pb.GuildAttackedValue typedTmp = tmp4;
          // Only a non-null result is assigned, so this step never clears an existing
          // myGuildValue.
          if ((object)typedTmp != null) a.myGuildValue = typedTmp;

          break;
          case 3:
          if(a == null) {
            global::pb.AttackedBossLog tmp = new global::pb.AttackedBossLog();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          // Field 3 is a repeated, unpacked list: each entry is its own length-delimited
          // GuildAttackedValue sub-message.
          var tmp5 = (global::System.Collections.Generic.List<global::pb.GuildAttackedValue>)a.top10 ?? new global::System.Collections.Generic.List<global::pb.GuildAttackedValue>();
           {
           // The do-while handles the first entry, whose header the outer loop already read. It
           // then continues while the very next header carries the same field number. With three
           // consecutive field 3 entries the body runs three times, and the outer loop resumes at
           // whatever header follows.
           args = b.FieldNumber;
           do {
            var tmp6 = tmp5;
            var tmp7 = global::ProtoBuf.ProtoReader.StartSubItem(b);
            // Passing null asks the nested reader for a new element on each entry, so entries
            // never merge into one another.
            var tmp8 = Read((global::pb.GuildAttackedValue)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(tmp7, b);
            tmp6.Add(tmp8);
           } while (b.TryReadFieldHeader(args));
           }
         break;
          default:
          if(a == null) {
            global::pb.AttackedBossLog tmp = new global::pb.AttackedBossLog();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          // Unrecognised field numbers are stored on the instance as extension data, which
          // AppendExtensionData on the write side emits again instead of dropping.
          b.AppendExtensionData(a);
          break;
        }
      }
      // This final check covers an empty message. If no field was read and a was null, a fresh
      // instance is still returned rather than null.
      if(a == null) {
        global::pb.AttackedBossLog tmp = new global::pb.AttackedBossLog();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
        a = tmp;
      }
      return a;
    }
    /// <summary>
    /// Writes a BattleCardRep: the success flag as field 1, the ID as field 2, and the nested
    /// battle content and reward as fields 3 and 4, followed by extension data.
    /// </summary>
    private static void Write(global::pb.BattleCardRep a, global::ProtoBuf.ProtoWriter b) {
      // Only the exact type is accepted, and an instance of a derived class is passed to
      // ThrowUnexpectedSubtype. Because GetType is called on a, a null argument fails here with a
      // NullReferenceException.
      if((object)a.GetType() != typeof(global::pb.BattleCardRep)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BattleCardRep), a.GetType());
      bool tmp1 = a.isSucceed;
      // Default values are skipped. isSucceed false writes nothing, while true writes the field 1
      // varint header followed by the value 1. On read, a missing field leaves the member at
      // whatever the instance already holds.
      if(tmp1!=default(bool)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteBoolean(tmp1, b);
      }

      // An ID of 0 writes nothing. An ID of 5 becomes the two bytes 0x10 0x05: header (2 << 3) | 0
      // for a varint in field 2, then the value.
      int tmp2 = a.ID;
      if(tmp2!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, b);
      }

      var tmp3 = a.battleContent;
      if(tmp3 != null) {
        // Nested messages use the length-delimited String wire type. StartSubItem and EndSubItem
        // wrap the nested Write so that the byte length of its output precedes its content. A null
        // member writes nothing at all.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
        var tmp4 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, b);
        Write(tmp3, b);
        global::ProtoBuf.ProtoWriter.EndSubItem(tmp4, b);
      }

      var tmp5 = a.battleReward;
      if(tmp5 != null) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
        var tmp6 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp5, b);
        Write(tmp5, b);
        global::ProtoBuf.ProtoWriter.EndSubItem(tmp6, b);
      }

      // Extension data is written after all known fields, carrying through any unknown fields kept
      // from an earlier read.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a BattleCardRep field by field; the nested content and reward merge into any objects
    /// already present on a.
    /// </summary>
    private static global::pb.BattleCardRep Read(global::pb.BattleCardRep a, global::ProtoBuf.ProtoReader b) {
      int c;
      while ((c = b.ReadFieldHeader()) > 0) {
        bool args;
        switch (c) {
          case 1:
          if(a == null) {
            global::pb.BattleCardRep tmp = new global::pb.BattleCardRep();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          // Field 1 is read as a protobuf boolean varint.
          args = b.ReadBoolean()
          ;
          a.isSucceed = args;
          break;
          case 2:
          if(a == null) {
            global::pb.BattleCardRep tmp = new global::pb.BattleCardRep();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          int args2 = b.ReadInt32()
          ;
          a.ID = args2;
          break;
          case 3:
          if(a == null) {
            global::pb.BattleCardRep tmp = new global::pb.BattleCardRep();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          // As with field 2 of AttackedBossLog, the existing battleContent is handed in so
          // repeated occurrences merge, and a null result leaves the member unchanged.
          var tmp2 = a.battleContent;
          var tmp3 = global::ProtoBuf.ProtoReader.StartSubItem(b);
          var tmp4 = Read(tmp2, b);
          global::ProtoBuf.ProtoReader.EndSubItem(tmp3, b);
          global::pb.BattleContent typedTmp = tmp4;
          if ((object)typedTmp != null) a.battleContent = typedTmp;

          break;
          case 4:
          if(a == null) {
            global::pb.BattleCardRep tmp = new global::pb.BattleCardRep();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          // Field 4 follows the same merge-then-assign pattern for battleReward.
          var tmp5 = a.battleReward;
          var tmp6 = global::ProtoBuf.ProtoReader.StartSubItem(b);
          var tmp7 = Read(tmp5, b);
          global::ProtoBuf.ProtoReader.EndSubItem(tmp6, b);
          global::pb.BattleReward typedTmp2 = tmp7;
          if ((object)typedTmp2 != null) a.battleReward = typedTmp2;

          break;
          default:
          if(a == null) {
            global::pb.BattleCardRep tmp = new global::pb.BattleCardRep();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null) {
        global::pb.BattleCardRep tmp = new global::pb.BattleCardRep();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
        a = tmp;
      }
      return a;
    }
    /// <summary>
    /// Writes the ID as field 1, then each FormationInfo in list order as its own field 2
    /// sub-message, then extension data.
    /// </summary>
    private static void Write(global::pb.BattleCardReq a, global::ProtoBuf.ProtoWriter b) {
      if((object)a.GetType() != typeof(global::pb.BattleCardReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BattleCardReq), a.GetType());
      int tmp1 = a.ID;
      if(tmp1!=default(int)) {
        // ID 3 is written as bytes 0x08 0x03: header (1 << 3) | 0, then the value; ID 0 writes
        // nothing.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, b);
      }

      var tmp2 = a.formationInfos;
      if(tmp2 != null) {
        // The list's struct enumerator is used directly. Each element gets its own header, so
        // three formations produce three separate field 2 records rather than one packed block.
        global::System.Collections.Generic.List<global::pb.FormationInfo>.Enumerator tmp3 = tmp2.GetEnumerator();
        while (tmp3.MoveNext()) {
          var tmp4 = tmp3.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
          var tmp5 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp4, b);
          Write(tmp4, b);
          global::ProtoBuf.ProtoWriter.EndSubItem(tmp5, b);
        }
      }

      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a BattleCardReq. Each field 2 entry is read as a new FormationInfo and added in wire
    /// order, matching the order Write emits.
    /// </summary>
    private static global::pb.BattleCardReq Read(global::pb.BattleCardReq a, global::ProtoBuf.ProtoReader b) {
      int c;
      while ((c = b.ReadFieldHeader()) > 0) {
        int args;
        switch (c) {
          case 1:
          if(a == null) {
            global::pb.BattleCardReq tmp = new global::pb.BattleCardReq();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.ID = args;
          break;
          case 2:
          if(a == null) {
            global::pb.BattleCardReq tmp = new global::pb.BattleCardReq();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          var tmp2 = (global::System.Collections.Generic.List<global::pb.FormationInfo>)a.formationInfos ?? new global::System.Collections.Generic.List<global::pb.FormationInfo>();
           {
           // The field number is captured so that TryReadFieldHeader can test whether the next
           // entry belongs to the same list.
           args = b.FieldNumber;
           do {
            var tmp3 = tmp2;
            var tmp4 = global::ProtoBuf.ProtoReader.StartSubItem(b);
            var tmp5 = Read((global::pb.FormationInfo)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(tmp4, b);
            tmp3.Add(tmp5);
           } while (b.TryReadFieldHeader(args));
           }
         break;
          default:
          if(a == null) {
            global::pb.BattleCardReq tmp = new global::pb.BattleCardReq();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null) {
        global::pb.BattleCardReq tmp = new global::pb.BattleCardReq();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
        a = tmp;
      }
      return a;
    }
    /// <summary>
    /// Writes the teams, actors and actions lists as repeated fields 1, 2 and 3, in that order.
    /// Each element is a separate length-delimited sub-message, and a null list writes nothing for
    /// its field.
    /// </summary>
    private static void Write(global::pb.BattleContent a, global::ProtoBuf.ProtoWriter b) {
      if((object)a.GetType() != typeof(global::pb.BattleContent)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BattleContent), a.GetType());
      var tmp1 = a.teams;
      if(tmp1 != null) {
        global::System.Collections.Generic.List<global::pb.BattleContentTeam>.Enumerator tmp2 = tmp1.GetEnumerator();
        while (tmp2.MoveNext()) {
          var tmp3 = tmp2.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
          var tmp4 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp3, b);
          Write(tmp3, b);
          global::ProtoBuf.ProtoWriter.EndSubItem(tmp4, b);
        }
      }

      var tmp5 = a.actors;
      if(tmp5 != null) {
        global::System.Collections.Generic.List<global::pb.BattleContentActor>.Enumerator tmp6 = tmp5.GetEnumerator();
        while (tmp6.MoveNext()) {
          var tmp7 = tmp6.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
          var tmp8 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp7, b);
          Write(tmp7, b);
          global::ProtoBuf.ProtoWriter.EndSubItem(tmp8, b);
        }
      }

      var tmp9 = a.actions;
      if(tmp9 != null) {
        global::System.Collections.Generic.List<global::pb.BattleContentAction>.Enumerator tmp10 = tmp9.GetEnumerator();
        while (tmp10.MoveNext()) {
          var tmp11 = tmp10.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
          var tmp12 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp11, b);
          Write(tmp11, b);
          global::ProtoBuf.ProtoWriter.EndSubItem(tmp12, b);
        }
      }

      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a BattleContent. Each case consumes only a run of consecutive entries with its field
    /// number. If entries of one list are interleaved with another field, the same case is entered
    /// again when that number reappears.
    /// </summary>
    private static global::pb.BattleContent Read(global::pb.BattleContent a, global::ProtoBuf.ProtoReader b) {
      int c;
      while ((c = b.ReadFieldHeader()) > 0) {
        switch (c) {
          case 1:
          if(a == null) {
            global::pb.BattleContent tmp = new global::pb.BattleContent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          var tmp2 = (global::System.Collections.Generic.List<global::pb.BattleContentTeam>)a.teams ?? new global::System.Collections.Generic.List<global::pb.BattleContentTeam>();
           {
           // args is local to each case block here. It holds the list's field number for the
           // TryReadFieldHeader test at the bottom of the loop.
           int args = b.FieldNumber;
           do {
            var tmp3 = tmp2;
            var tmp4 = global::ProtoBuf.ProtoReader.StartSubItem(b);
            var tmp5 = Read((global::pb.BattleContentTeam)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(tmp4, b);
            tmp3.Add(tmp5);
           } while (b.TryReadFieldHeader(args));
           }
         break;
          case 2:
          if(a == null) {
            global::pb.BattleContent tmp = new global::pb.BattleContent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          var tmp6 = (global::System.Collections.Generic.List<global::pb.BattleContentActor>)a.actors ?? new global::System.Collections.Generic.List<global::pb.BattleContentActor>();
           {
           int args = b.FieldNumber;
           do {
            var tmp7 = tmp6;
            var tmp8 = global::ProtoBuf.ProtoReader.StartSubItem(b);
            var tmp9 = Read((global::pb.BattleContentActor)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(tmp8, b);
            tmp7.Add(tmp9);
           } while (b.TryReadFieldHeader(args));
           }
         break;
          case 3:
          if(a == null) {
            global::pb.BattleContent tmp = new global::pb.BattleContent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          var tmp10 = (global::System.Collections.Generic.List<global::pb.BattleContentAction>)a.actions ?? new global::System.Collections.Generic.List<global::pb.BattleContentAction>();
           {
           int args = b.FieldNumber;
           do {
            var tmp11 = tmp10;
            var tmp12 = global::ProtoBuf.ProtoReader.StartSubItem(b);
            var tmp13 = Read((global::pb.BattleContentAction)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(tmp12, b);
            tmp11.Add(tmp13);
           } while (b.TryReadFieldHeader(args));
           }
         break;
          default:
          if(a == null) {
            global::pb.BattleContent tmp = new global::pb.BattleContent();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null) {
        global::pb.BattleContent tmp = new global::pb.BattleContent();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
        a = tmp;
      }
      return a;
    }
    /// <summary>
    /// Writes a BattleContentAction: Int32 fields 1, 3, 4 and 6, the enum type as field 2, the
    /// target ID list as field 5 and the hit list as field 7, then extension data.
    /// </summary>
    private static void Write(global::pb.BattleContentAction a, global::ProtoBuf.ProtoWriter b) {
      if((object)a.GetType() != typeof(global::pb.BattleContentAction)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BattleContentAction), a.GetType());
      int tmp1 = a.index;
      if(tmp1!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, b);
      }

      var tmp2 = a.type;
      // Round is treated as the default and is never written. A reader that gets no
      // field 2 leaves type at whatever value it already holds.
      if(tmp2!=global::pb.BattleContentActionType.Round) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        // Enum members are written as fixed wire numbers rather than their underlying values:
        // Attack becomes 2, CastBuf 3 and StopBuf 4. A value that is none of the named members
        // goes to ThrowEnumException.
        switch (tmp2) {
          case global::pb.BattleContentActionType.Round:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, b); break;
          case global::pb.BattleContentActionType.Attack:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, b); break;
          case global::pb.BattleContentActionType.CastBuf:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, b); break;
          case global::pb.BattleContentActionType.StopBuf:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, b); break;
          default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(b, tmp2);
          break;
        }
      }

      int tmp3 = a.value;
      if(tmp3!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, b);
      }

      int tmp4 = a.actorID;
      if(tmp4!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, b);
      }

      // targetIDs is written unpacked, with a field 5 varint header before every ID. For example,
      // IDs 7 and 9 become two separate field 5 records.
      var tmp5 = a.targetIDs;
      if(tmp5 != null) {
        global::System.Collections.Generic.List<int>.Enumerator tmp6 = tmp5.GetEnumerator();
        while (tmp6.MoveNext()) {
          var tmp7 = tmp6.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
          global::ProtoBuf.ProtoWriter.WriteInt32(tmp7, b);
        }
      }

      int tmp8 = a.skillSid;
      if(tmp8!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp8, b);
      }

      // Each hit is written as a length-delimited field 7 sub-message through the BattleContentHit
      // overload further down.
      var tmp9 = a.hits;
      if(tmp9 != null) {
        global::System.Collections.Generic.List<global::pb.BattleContentHit>.Enumerator tmp10 = tmp9.GetEnumerator();
        while (tmp10.MoveNext()) {
          var tmp11 = tmp10.Current;
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, b);
          var tmp12 = global::ProtoBuf.ProtoWriter.StartSubItem(tmp11, b);
          Write(tmp11, b);
          global::ProtoBuf.ProtoWriter.EndSubItem(tmp12, b);
        }
      }

      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a BattleContentAction. The enum is decoded through a local so that only mapped wire
    /// numbers are assigned to type. Field 5 accepts both packed and unpacked encodings of the ID
    /// list.
    /// </summary>
    private static global::pb.BattleContentAction Read(global::pb.BattleContentAction a, global::ProtoBuf.ProtoReader b) {
      // Holds the decoded field 2 enum value; it is declared outside the loop so every pass of
      // case 2 can reuse it.
      global::pb.BattleContentActionType args2 = default(global::pb.BattleContentActionType);
      int c;
      while ((c = b.ReadFieldHeader()) > 0) {
        int args;
        switch (c) {
          case 1:
          if(a == null) {
            global::pb.BattleContentAction tmp = new global::pb.BattleContentAction();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.index = args;
          break;
          case 2:
          if(a == null) {
            global::pb.BattleContentAction tmp = new global::pb.BattleContentAction();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          // Wire numbers 1 to 4 map to Round, Attack, CastBuf and StopBuf; for example, wire 3
          // sets type to CastBuf. Any other number is handed to ThrowEnumException along with the
          // enum type.
          args = b.ReadInt32();
          switch (args) {
            case 1:
            args2 = global::pb.BattleContentActionType.Round;
            break;
            case 2:
            args2 = global::pb.BattleContentActionType.Attack;
            break;
            case 3:
            args2 = global::pb.BattleContentActionType.CastBuf;
            break;
            case 4:
            args2 = global::pb.BattleContentActionType.StopBuf;
            break;
            default:
            b.ThrowEnumException(typeof(global::pb.BattleContentActionType), args);
            break;
          }
          a.type = args2;
          break;
          case 3:
          if(a == null) {
            global::pb.BattleContentAction tmp = new global::pb.BattleContentAction();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.value = args;
          break;
          case 4:
          if(a == null) {
            global::pb.BattleContentAction tmp = new global::pb.BattleContentAction();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.actorID = args;
          break;
          case 5:
          if(a == null) {
            global::pb.BattleContentAction tmp = new global::pb.BattleContentAction();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          var tmp2 = (global::System.Collections.Generic.List<int>)a.targetIDs ?? new global::System.Collections.Generic.List<int>();
          // Field 5 may arrive unpacked, as one varint per header, or packed, as one
          // length-delimited block of varints with wire type String. Both forms are read into the
          // same list. The writer in this class produces only the unpacked form.
          if (b.WireType != global::ProtoBuf.WireType.String) {
            args = b.FieldNumber;
            do {
              tmp2.Add(b.ReadInt32());
            } while (b.TryReadFieldHeader(args));
          } else {
            global::ProtoBuf.SubItemToken tmp3 = global::ProtoBuf.ProtoReader.StartSubItem(b);
            // In the packed form, HasSubValue stays true while bytes remain in the block, so a
            // block holding 7 and 9 adds both IDs in one pass.
            while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, b)) { tmp2.Add(b.ReadInt32()); }
            global::ProtoBuf.ProtoReader.EndSubItem(tmp3, b);
          }
          break;
          case 6:
          if(a == null) {
            global::pb.BattleContentAction tmp = new global::pb.BattleContentAction();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.skillSid = args;
          break;
          case 7:
          if(a == null) {
            global::pb.BattleContentAction tmp = new global::pb.BattleContentAction();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          // Hits are read one new BattleContentHit per consecutive field 7 entry, using the same
          // do-while pattern as the other lists.
          var tmp4 = (global::System.Collections.Generic.List<global::pb.BattleContentHit>)a.hits ?? new global::System.Collections.Generic.List<global::pb.BattleContentHit>();
           {
           args = b.FieldNumber;
           do {
            var tmp5 = tmp4;
            var tmp6 = global::ProtoBuf.ProtoReader.StartSubItem(b);
            var tmp7 = Read((global::pb.BattleContentHit)null, b);
            global::ProtoBuf.ProtoReader.EndSubItem(tmp6, b);
            tmp5.Add(tmp7);
           } while (b.TryReadFieldHeader(args));
           }
         break;
          default:
          if(a == null) {
            global::pb.BattleContentAction tmp = new global::pb.BattleContentAction();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null) {
        global::pb.BattleContentAction tmp = new global::pb.BattleContentAction();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
        a = tmp;
      }
      return a;
    }
    /// <summary>
    /// This standalone enum writer always emits field 1, even for Round, unlike the
    /// member writer in BattleContentAction.
    /// </summary>
    private static void Write(global::pb.BattleContentActionType a, global::ProtoBuf.ProtoWriter b) {
      // Maps the enum to its wire number as the field 1 value: Round 1, Attack 2, CastBuf 3,
      // StopBuf 4.
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
      switch (a) {
        case global::pb.BattleContentActionType.Round:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, b); break;
        case global::pb.BattleContentActionType.Attack:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, b); break;
        case global::pb.BattleContentActionType.CastBuf:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, b); break;
        case global::pb.BattleContentActionType.StopBuf:
        global::ProtoBuf.ProtoWriter.WriteInt32(4, b); break;
        default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
        break;
      }
    }
    /// <summary>
    /// Decodes a single varint into the enum using the same 1 to 4 mapping. The incoming a is not
    /// used, and an unmapped number is handed to ThrowEnumException.
    /// </summary>
    private static global::pb.BattleContentActionType Read(global::pb.BattleContentActionType a, global::ProtoBuf.ProtoReader b) {
      int value = b.ReadInt32();
      switch (value) {
        case 1: return global::pb.BattleContentActionType.Round;
        case 2: return global::pb.BattleContentActionType.Attack;
        case 3: return global::pb.BattleContentActionType.CastBuf;
        case 4: return global::pb.BattleContentActionType.StopBuf;
        default: b.ThrowEnumException(typeof(global::pb.BattleContentActionType), value);
        return default(global::pb.BattleContentActionType);
      }
    }
    /// <summary>
    /// Writes the six Int32 fields of a BattleContentActor as fields 1 to 6, skipping each that is
    /// 0, then extension data. An actor whose fields are all 0 and that has no extension data
    /// produces zero bytes.
    /// </summary>
    private static void Write(global::pb.BattleContentActor a, global::ProtoBuf.ProtoWriter b) {
      if((object)a.GetType() != typeof(global::pb.BattleContentActor)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BattleContentActor), a.GetType());
      int tmp1 = a.ID;
      if(tmp1!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp1, b);
      }

      int tmp2 = a.teamID;
      if(tmp2!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, b);
      }

      int tmp3 = a.LocationIndex;
      if(tmp3!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, b);
      }

      int tmp4 = a.shipCount;
      if(tmp4!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, b);
      }

      int tmp5 = a.shipSid;
      if(tmp5!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp5, b);
      }

      int tmp6 = a.motherShipSid;
      if(tmp6!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp6, b);
      }

      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
    /// <summary>
    /// Reads a BattleContentActor. Fields 1 to 6 are plain varint Int32 values, and when a field
    /// number repeats, the last value read wins.
    /// </summary>
    private static global::pb.BattleContentActor Read(global::pb.BattleContentActor a, global::ProtoBuf.ProtoReader b) {
      int c;
      while ((c = b.ReadFieldHeader()) > 0) {
        int args;
        switch (c) {
          case 1:
          if(a == null) {
            global::pb.BattleContentActor tmp = new global::pb.BattleContentActor();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.ID = args;
          break;
          case 2:
          if(a == null) {
            global::pb.BattleContentActor tmp = new global::pb.BattleContentActor();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.teamID = args;
          break;
          case 3:
          if(a == null) {
            global::pb.BattleContentActor tmp = new global::pb.BattleContentActor();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.LocationIndex = args;
          break;
          case 4:
          if(a == null) {
            global::pb.BattleContentActor tmp = new global::pb.BattleContentActor();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.shipCount = args;
          break;
          case 5:
          if(a == null) {
            global::pb.BattleContentActor tmp = new global::pb.BattleContentActor();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.shipSid = args;
          break;
          case 6:
          if(a == null) {
            global::pb.BattleContentActor tmp = new global::pb.BattleContentActor();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          args = b.ReadInt32()
          ;
          a.motherShipSid = args;
          break;
          default:
          if(a == null) {
            global::pb.BattleContentActor tmp = new global::pb.BattleContentActor();
            global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
            a = tmp;
          }
          b.AppendExtensionData(a);
          break;
        }
      }
      if(a == null) {
        global::pb.BattleContentActor tmp = new global::pb.BattleContentActor();
        global::ProtoBuf.ProtoReader.NoteObject(tmp, b);
        a = tmp;
      }
      return a;
    }
    /// <summary>
    /// Writes a BattleContentHit: the hit type as field 1, then targetID, hurt and shipCount as
    /// fields 2 to 4, each skipped at its default, then extension data.
    /// </summary>
    private static void Write(global::pb.BattleContentHit a, global::ProtoBuf.ProtoWriter b) {
      if((object)a.GetType() != typeof(global::pb.BattleContentHit)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::pb.BattleContentHit), a.GetType());
      var tmp1 = a.type;
      // Hit is the default and is not written. Wire values 1 to 3 map to Hit, Miss
      // and Double, and any other enum value throws.
      if(tmp1!=global::pb.BattleContentHitType.Hit) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
        switch (tmp1) {
          case global::pb.BattleContentHitType.Hit:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, b); break;
          case global::pb.BattleContentHitType.Miss:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, b); break;
          case global::pb.BattleContentHitType.Double:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, b); break;
          default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(b, tmp1);
          break;
        }
      }

      int tmp2 = a.targetID;
      if(tmp2!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp2, b);
      }

      // A hurt of 0 looks the same on the wire as an absent field, so the reader leaves such a
      // member unchanged. A negative hurt is still written, taking ten bytes under standard Int32
      // varint encoding.
      int tmp3 = a.hurt;
      if(tmp3!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp3, b);
      }

      int tmp4 = a.shipCount;
      if(tmp4!=default(int)) {
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
        global::ProtoBuf.ProtoWriter.WriteInt32(tmp4, b);
      }

      // As in the other writers, extension data kept from an earlier read is appended after the
      // known fields.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
    }
  }


#pragma warning restore CS1591, CS0612, CS3021, IDE1006
