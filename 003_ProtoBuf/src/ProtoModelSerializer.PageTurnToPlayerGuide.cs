public sealed partial class ProtoModelSerializer : global::ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a PageTurnReq from the reader, either merging into the instance passed in or
    /// creating one on the first field when null is passed; NoteObject registers each newly created
    /// instance with the reader straight after it is constructed.
    /// </summary>
    private static global::pb.PageTurnReq Read(global::pb.PageTurnReq value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        // ReadFieldHeader returns zero or less once the current message or sub-message has no more
        // fields, which ends the loop; each positive value is the field number of the next record.
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            // Field 1 is read as a varint Int32 and overwrites currPage, so if field 1 appears
            // twice the last one wins: records 1=3 then 1=5 leave currPage at 5.
            case 1:
                if((object)value == null) { value = new global::pb.PageTurnReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _currPage = source.ReadInt32();
                
                value.currPage = _currPage;
                
                break;
            // Any field number this method does not know is stored on the object as extension data
            // through IExtensible rather than skipped, so a later Write can emit it again through
            // AppendExtensionData.
            default:
                if((object)value == null) { value = new global::pb.PageTurnReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        #pragma warning disable CS0612, CS0618
        // When the stream holds no fields at all, an instance with constructor defaults is still
        // created and returned, so callers passing null never receive null back.
        if((object)value == null) { value = new global::pb.PageTurnReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
        #pragma warning restore CS0612, CS0618
    }

    /// <summary>
    /// Encodes a PlaceAttackReq: point as nested message field 1, then each formationInfos entry as
    /// its own field 2 record, then any stored extension data.
    /// </summary>
    private static void Write(global::pb.PlaceAttackReq obj, global::ProtoBuf.ProtoWriter dest)
    {
        // The runtime type is compared by reference with typeof, so an instance of a derived type
        // is rejected through ThrowUnexpectedSubtype before anything is written.
        if ((object) obj.GetType() != (object) typeof (global::pb.PlaceAttackReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::pb.PlaceAttackReq), obj.GetType());
        
        var point = obj.point;
        
        // A null point writes nothing for field 1, and the reader then leaves point as it was.
        if((object)point != null)
        {
            
            // WireType.String marks a length-delimited record; StartSubItem and EndSubItem bracket
            // the nested body so its length can be written, and each token must be handed back to
            // the EndSubItem that matches it, innermost first.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken tok_point;
            tok_point = global::ProtoBuf.ProtoWriter.StartSubItem((object) point, dest);
            
            Write(point, dest);
            
            global::ProtoBuf.ProtoWriter.EndSubItem(tok_point, dest);
        }
        
        var formationInfos = obj.formationInfos;
        
        // Both a null list and an empty list produce no field 2 output. Entries are not packed:
        // each one gets its own header, so three entries give three field 2 records, each in the
        // order the enumerator yields them.
        if(formationInfos != null)
        {
            var list_formationInfos = formationInfos;
            var enum_formationInfos = list_formationInfos.GetEnumerator();
            while(enum_formationInfos.MoveNext())
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken tok_formationInfos;
                // Each entry is written through the Write overload for its element type, inside
                // its own sub-item bracket.
                var var = enum_formationInfos.Current;
            
                tok_formationInfos = global::ProtoBuf.ProtoWriter.StartSubItem((object) var, dest);
                
                Write(var, dest);
                
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_formationInfos, dest);
            }
            
        }
        
        // Extension data captured by an earlier Read is appended after all known fields.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
    }

    /// <summary>
    /// Decodes a PlaceAttackReq, dispatching on field number; unknown fields go to extension data,
    /// and an instance is always returned even for an empty message.
    /// </summary>
    private static global::pb.PlaceAttackReq Read(global::pb.PlaceAttackReq value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                if((object)value == null) { value = new global::pb.PlaceAttackReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                // The existing point is passed as the merge target, so the nested Read can fill
                // the current object rather than a new one; the result is assigned back only when
                // it is not null.
                var _point = value.point;
                global::ProtoBuf.SubItemToken tok_point;
                // StartSubItem consumes the length prefix and limits reading to the nested
                // message; EndSubItem closes that limit so the outer loop resumes after the nested
                // bytes.
                tok_point = global::ProtoBuf.ProtoReader.StartSubItem(source);
                
                var x_point = Read(_point, source);
                
                global::ProtoBuf.ProtoReader.EndSubItem(tok_point, source);
                
                var var_point = x_point;
                
                if((object)var_point != null) value.point = var_point;
                
                break;
            case 2:
                if((object)value == null) { value = new global::pb.PlaceAttackReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                // New entries are appended to the list already on the object when there is one;
                // otherwise a fresh list is created here.
                var list_formationInfos = value.formationInfos;
                
                if(list_formationInfos == null) list_formationInfos = new global::System.Collections.Generic.List<global::pb.FormationInfo>();
                
                // The current field number is remembered so the do/while can take consecutive
                // field 2 records in one pass: TryReadFieldHeader moves on only if the next header
                // carries the same number. With records 2, 2, 1, two entries are added here and
                // field 1 is left for the outer switch.
                var num_formationInfos = source.FieldNumber;
                
                do {
                    global::ProtoBuf.SubItemToken tok_x_formationInfos;
                    tok_x_formationInfos = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    
                    // Passing null makes each entry a newly created FormationInfo instead of
                    // merging into an existing one.
                    var x_formationInfos = Read((global::pb.FormationInfo)null, source);
                    
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_x_formationInfos, source);
                    
                    list_formationInfos.Add(x_formationInfos);
                
                } while(source.TryReadFieldHeader(num_formationInfos));
                break;
            // Unknown field numbers are kept as extension data on the object, the same as for the
            // other messages.
            default:
                if((object)value == null) { value = new global::pb.PlaceAttackReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        #pragma warning disable CS0612, CS0618
        // An empty PlaceAttackReq still yields a new instance with constructor defaults.
        if((object)value == null) { value = new global::pb.PlaceAttackReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
        #pragma warning restore CS0612, CS0618
    }

    /// <summary>
    /// Encodes a PlaceInfo as fields 1 to 11 in ascending order, omitting each field that holds its
    /// default: null or empty strings, zero integers, false booleans, and a type equal to PlaceType
    /// 1.
    /// </summary>
    private static void Write(global::pb.PlaceInfo obj, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object) obj.GetType() != (object) typeof (global::pb.PlaceInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::pb.PlaceInfo), obj.GetType());
        
        var name = obj.name;
        
        // Both null and the empty string are skipped, so on reading, an absent field 1 leaves name
        // at whatever the object already holds.
        if((object)name != null && name != "")
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            
            global::ProtoBuf.ProtoWriter.WriteString(name, dest);
        }
        
        var level = obj.level;
        
        // A level of zero writes no record, so the reader leaves level unchanged rather than
        // setting it to zero.
        if(level != 0)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            
            global::ProtoBuf.ProtoWriter.WriteInt32(level, dest);
        }
        
        var rankLevel = obj.rankLevel;
        
        if(rankLevel != 0)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            
            global::ProtoBuf.ProtoWriter.WriteInt32(rankLevel, dest);
        }
        
        // The nested point goes out as length-delimited field 4 through the Write overload for its
        // type.
        var point = obj.point;
        
        if((object)point != null)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken tok_point;
            tok_point = global::ProtoBuf.ProtoWriter.StartSubItem((object) point, dest);
            
            Write(point, dest);
            
            global::ProtoBuf.ProtoWriter.EndSubItem(tok_point, dest);
        }
        
        var combatPower = obj.combatPower;
        
        if(combatPower != 0)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            
            global::ProtoBuf.ProtoWriter.WriteInt32(combatPower, dest);
        }
        
        var league = obj.league;
        
        // league follows the same rule as name: only a non-null, non-empty string is written, as
        // field 6.
        if((object)league != null && league != "")
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            
            global::ProtoBuf.ProtoWriter.WriteString(league, dest);
        }
        
        var type = obj.type;
        
        // PlaceType 1 is treated as the default and never written. Any other value writes a field
        // 7 header and then its integer: type 4 gives header 7 followed by 4.
        if(type != (global::pb.PlaceType) 1)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, dest);
            // Only the values 1 to 6 map to an integer here; any other value, such as 0 or 7,
            // reaches ThrowEnumException instead of being written.
            var typeswitch_type = type;var _type = typeswitch_type;
            
            if(_type == (global::pb.PlaceType)1)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                }
                else 
            if(_type == (global::pb.PlaceType)2)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                }
                else 
            if(_type == (global::pb.PlaceType)3)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                }
                else 
            if(_type == (global::pb.PlaceType)4)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                }
                else 
            if(_type == (global::pb.PlaceType)5)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
                }
                else 
            if(_type == (global::pb.PlaceType)6)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
                }
                else
                {
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)type);
                }
            
        }
        
        var isHolded = obj.isHolded;
        
        // Booleans are written only when true; false produces no record for field 8.
        if((bool)isHolded)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, dest);
            
            global::ProtoBuf.ProtoWriter.WriteBoolean((bool)isHolded, dest);
        }
        
        var isProtected = obj.isProtected;
        
        if((bool)isProtected)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, dest);
            
            global::ProtoBuf.ProtoWriter.WriteBoolean((bool)isProtected, dest);
        }
        
        // detectGold and headIndex follow the same zero-is-omitted rule as level, as fields 10 and
        // 11.
        var detectGold = obj.detectGold;
        
        if(detectGold != 0)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
            
            global::ProtoBuf.ProtoWriter.WriteInt32(detectGold, dest);
        }
        
        var headIndex = obj.headIndex;
        
        if(headIndex != 0)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
            
            global::ProtoBuf.ProtoWriter.WriteInt32(headIndex, dest);
        }
        
        // Unknown fields previously read into this object are written after field 11.
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
    }

    /// <summary>
    /// Decodes a PlaceInfo by field number, merging into the instance given or creating one on the
    /// first field; a field the stream omits keeps its current value.
    /// </summary>
    private static global::pb.PlaceInfo Read(global::pb.PlaceInfo value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                // The string is assigned only when ReadString returns non-null, so the existing
                // name is kept in that case.
                var _name = source.ReadString();
                
                if(_name != null) value.name = _name;
                
                break;
            case 2:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _level = source.ReadInt32();
                
                value.level = _level;
                
                break;
            case 3:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _rankLevel = source.ReadInt32();
                
                value.rankLevel = _rankLevel;
                
                break;
            case 4:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                // Field 4 merges into the point already on the object and keeps it if the nested
                // Read returns null.
                var _point = value.point;
                global::ProtoBuf.SubItemToken tok_point;
                tok_point = global::ProtoBuf.ProtoReader.StartSubItem(source);
                
                var x_point = Read(_point, source);
                
                global::ProtoBuf.ProtoReader.EndSubItem(tok_point, source);
                
                var var_point = x_point;
                
                if((object)var_point != null) value.point = var_point;
                
                break;
            case 5:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _combatPower = source.ReadInt32();
                
                value.combatPower = _combatPower;
                
                break;
            case 6:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _league = source.ReadString();
                
                if(_league != null) value.league = _league;
                
                break;
            case 7:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                // The raw integer is mapped value by value onto PlaceType, so raw 3 sets
                // (PlaceType)3; any raw value outside 1 to 6 reaches ThrowEnumException on the
                // reader.
                var _type = source.ReadInt32();
                var var_type = default(global::pb.PlaceType);
                switch (_type)
                {
                    case 1:
                        var_type = (global::pb.PlaceType)1;
                        break;
                    case 2:
                        var_type = (global::pb.PlaceType)2;
                        break;
                    case 3:
                        var_type = (global::pb.PlaceType)3;
                        break;
                    case 4:
                        var_type = (global::pb.PlaceType)4;
                        break;
                    case 5:
                        var_type = (global::pb.PlaceType)5;
                        break;
                    case 6:
                        var_type = (global::pb.PlaceType)6;
                        break;
                    default:
                        source.ThrowEnumException(typeof(global::pb.PlaceType), _type);
                        break;
                }
                // The mapped value replaces type only after the switch; var_type starts at the
                // enum default so the variable is assigned on every path.
                value.type = var_type;
                
                break;
            case 8:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                // Field 8 is read as a varint boolean; a later repeat of field 8 overwrites it.
                var _isHolded = source.ReadBoolean();
                
                value.isHolded = _isHolded;
                
                break;
            case 9:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _isProtected = source.ReadBoolean();
                
                value.isProtected = _isProtected;
                
                break;
            case 10:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _detectGold = source.ReadInt32();
                
                value.detectGold = _detectGold;
                
                break;
            case 11:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _headIndex = source.ReadInt32();
                
                value.headIndex = _headIndex;
                
                break;
            // Fields this method does not list are kept as extension data.
            default:
                if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        #pragma warning disable CS0612, CS0618
        // An empty PlaceInfo message still produces a new instance rather than null.
        if((object)value == null) { value = new global::pb.PlaceInfo(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
        #pragma warning restore CS0612, CS0618
    }

    /// <summary>
    /// Encodes a PlaceRefreshRep: isSuccess as field 1 only when true, then each placeInfo entry as
    /// its own field 2 nested record, then extension data.
    /// </summary>
    private static void Write(global::pb.PlaceRefreshRep obj, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object) obj.GetType() != (object) typeof (global::pb.PlaceRefreshRep)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::pb.PlaceRefreshRep), obj.GetType());
        
        var isSuccess = obj.isSuccess;
        
        if((bool)isSuccess)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            
            global::ProtoBuf.ProtoWriter.WriteBoolean((bool)isSuccess, dest);
        }
        
        var placeInfo = obj.placeInfo;
        
        // A null or empty placeInfo list writes no field 2 records; each entry is encoded through
        // Write(PlaceInfo), so the default-omission rules apply inside every entry.
        if(placeInfo != null)
        {
            var list_placeInfo = placeInfo;
            var enum_placeInfo = list_placeInfo.GetEnumerator();
            while(enum_placeInfo.MoveNext())
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken tok_placeInfo;
                var var = enum_placeInfo.Current;
            
                // Every entry gets its own sub-item token, closed before the next entry's header
                // is written.
                tok_placeInfo = global::ProtoBuf.ProtoWriter.StartSubItem((object) var, dest);
                
                Write(var, dest);
                
                global::ProtoBuf.ProtoWriter.EndSubItem(tok_placeInfo, dest);
            }
            
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
    }

    /// <summary>
    /// Decodes a PlaceRefreshRep; field 1 sets isSuccess and runs of field 2 records are read as
    /// PlaceInfo entries.
    /// </summary>
    private static global::pb.PlaceRefreshRep Read(global::pb.PlaceRefreshRep value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                if((object)value == null) { value = new global::pb.PlaceRefreshRep(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _isSuccess = source.ReadBoolean();
                
                value.isSuccess = _isSuccess;
                
                break;
            case 2:
                if((object)value == null) { value = new global::pb.PlaceRefreshRep(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var list_placeInfo = value.placeInfo;
                
                // Entries are appended to the existing list when present; otherwise a new list is
                // created here.
                if(list_placeInfo == null) list_placeInfo = new global::System.Collections.Generic.List<global::pb.PlaceInfo>();
                
                // As in PlaceAttackReq, the saved field number lets the do/while take a run of
                // consecutive field 2 records without returning to the outer switch.
                var num_placeInfo = source.FieldNumber;
                
                do {
                    global::ProtoBuf.SubItemToken tok_x_placeInfo;
                    tok_x_placeInfo = global::ProtoBuf.ProtoReader.StartSubItem(source);
                    
                    // Each entry is decoded into a new PlaceInfo because null is passed as the
                    // target.
                    var x_placeInfo = Read((global::pb.PlaceInfo)null, source);
                    
                    global::ProtoBuf.ProtoReader.EndSubItem(tok_x_placeInfo, source);
                    
                    var var_placeInfo = x_placeInfo;
                    list_placeInfo.Add(var_placeInfo);
                
                } while(source.TryReadFieldHeader(num_placeInfo));
                break;
            default:
                if((object)value == null) { value = new global::pb.PlaceRefreshRep(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        #pragma warning disable CS0612, CS0618
        // An empty PlaceRefreshRep message still returns a new instance.
        if((object)value == null) { value = new global::pb.PlaceRefreshRep(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
        #pragma warning restore CS0612, CS0618
    }

    /// <summary>
    /// Encodes a PlaceRefreshReq, which carries only the nested point as field 1 plus any extension
    /// data.
    /// </summary>
    private static void Write(global::pb.PlaceRefreshReq obj, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object) obj.GetType() != (object) typeof (global::pb.PlaceRefreshReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::pb.PlaceRefreshReq), obj.GetType());
        
        var point = obj.point;
        
        // With a null point nothing but extension data is written.
        if((object)point != null)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            global::ProtoBuf.SubItemToken tok_point;
            tok_point = global::ProtoBuf.ProtoWriter.StartSubItem((object) point, dest);
            
            Write(point, dest);
            
            global::ProtoBuf.ProtoWriter.EndSubItem(tok_point, dest);
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
    }

    /// <summary>
    /// Decodes a PlaceRefreshReq, merging field 1 into the existing point when one is present.
    /// </summary>
    private static global::pb.PlaceRefreshReq Read(global::pb.PlaceRefreshReq value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                if((object)value == null) { value = new global::pb.PlaceRefreshReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                var _point = value.point;
                global::ProtoBuf.SubItemToken tok_point;
                tok_point = global::ProtoBuf.ProtoReader.StartSubItem(source);
                
                var x_point = Read(_point, source);
                
                global::ProtoBuf.ProtoReader.EndSubItem(tok_point, source);
                
                var var_point = x_point;
                
                // A null result from the nested Read leaves the current point in place.
                if((object)var_point != null) value.point = var_point;
                
                break;
            default:
                if((object)value == null) { value = new global::pb.PlaceRefreshReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        #pragma warning disable CS0612, CS0618
        if((object)value == null) { value = new global::pb.PlaceRefreshReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
        #pragma warning restore CS0612, CS0618
    }

    /// <summary>
    /// Writes a bare PlaceType as field 1 followed by its integer. Unlike field 7 of PlaceInfo, the
    /// value 1 is written here too; values outside 1 to 6 reach ThrowEnumException.
    /// </summary>
    private static void Write(global::pb.PlaceType obj, global::ProtoBuf.ProtoWriter dest)
    {
        
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        var typeswitch_obj = obj;
        
        if(typeswitch_obj == (global::pb.PlaceType)1)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                }
                else 
            if(typeswitch_obj == (global::pb.PlaceType)2)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest);
                }
                else 
            if(typeswitch_obj == (global::pb.PlaceType)3)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest);
                }
                else 
            if(typeswitch_obj == (global::pb.PlaceType)4)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest);
                }
                else 
            if(typeswitch_obj == (global::pb.PlaceType)5)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest);
                }
                else 
            if(typeswitch_obj == (global::pb.PlaceType)6)
                {
                    global::ProtoBuf.ProtoWriter.WriteInt32((int)6, dest);
                }
                else
                {
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, (object)obj);
                }
    }

    /// <summary>
    /// Reads a bare PlaceType from the current field: it reads one Int32 without reading a header
    /// itself and ignores the value argument. Raw 1 to 6 map to the same enum values; anything else
    /// reaches ThrowEnumException.
    /// </summary>
    private static global::pb.PlaceType Read(global::pb.PlaceType value, global::ProtoBuf.ProtoReader source)
    {
        var raw = source.ReadInt32();
        switch (raw)
        {
            case 1:
                return (global::pb.PlaceType)1;
            case 2:
                return (global::pb.PlaceType)2;
            case 3:
                return (global::pb.PlaceType)3;
            case 4:
                return (global::pb.PlaceType)4;
            case 5:
                return (global::pb.PlaceType)5;
            case 6:
                return (global::pb.PlaceType)6;
            default:
                source.ThrowEnumException(typeof(global::pb.PlaceType), raw);
                // This return keeps every path of the method returning a value, as the compiler
                // requires.
                return default(global::pb.PlaceType);
        }
    }

    /// <summary>
    /// Encodes a PlayerGuideReq: newPlayerStep as varint field 1 only when nonzero, then extension
    /// data.
    /// </summary>
    private static void Write(global::pb.PlayerGuideReq obj, global::ProtoBuf.ProtoWriter dest)
    {
        if ((object) obj.GetType() != (object) typeof (global::pb.PlayerGuideReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (global::pb.PlayerGuideReq), obj.GetType());
        
        var newPlayerStep = obj.newPlayerStep;
        
        // A step of zero is omitted, so reading it back leaves newPlayerStep as the object was
        // constructed.
        if(newPlayerStep != 0)
        {
            
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
            
            global::ProtoBuf.ProtoWriter.WriteInt32(newPlayerStep, dest);
        }
        
        global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible) obj, dest);
    }

    /// <summary>
    /// Decodes a PlayerGuideReq; field 1 sets newPlayerStep and any other field number is kept as
    /// extension data.
    /// </summary>
    private static global::pb.PlayerGuideReq Read(global::pb.PlayerGuideReq value, global::ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        switch (num)
        {
            case 1:
                if((object)value == null) { value = new global::pb.PlayerGuideReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                // Repeated field 1 records overwrite each other, so the last one read is kept.
                var _newPlayerStep = source.ReadInt32();
                
                value.newPlayerStep = _newPlayerStep;
                
                break;
            default:
                if((object)value == null) { value = new global::pb.PlayerGuideReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
                
                source.AppendExtensionData((global::ProtoBuf.IExtensible)value);
                break;
        }
        #pragma warning disable CS0612, CS0618
        // An empty PlayerGuideReq message still yields a new instance rather than null.
        if((object)value == null) { value = new global::pb.PlayerGuideReq(); global::ProtoBuf.ProtoReader.NoteObject(value, source); }
        return value;
        #pragma warning restore CS0612, CS0618
    }
}
