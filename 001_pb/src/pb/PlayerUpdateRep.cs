/*
 * Defines two protobuf-net messages: a reply made of a success flag, an optional nested
 * PlayerSkillInfo and four integer counters, plus the PlayerSkillInfo type itself. The nested
 * skill info travels inside the reply as the length-delimited sub-message under tag 2. All the
 * integers use varint encoding, and any field left at its declared default is left off the wire.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerUpdateRep")]
    public partial class PlayerUpdateRep : global::ProtoBuf.IExtensible {
        public PlayerUpdateRep() {}

        /// <summary>
        /// False is the default and is not written. A receiver therefore cannot tell an explicit
        /// false from a reply that omitted the flag.
        /// </summary>
        private bool _isSuccess;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isSuccess", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(false)]
        public bool isSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }
        /// <summary>
        /// When this is null, tag 2 is skipped entirely and the reader gets null back. Code that
        /// reads skillInfo must check for null before using it.
        /// </summary>
        private PlayerSkillInfo _skillInfo;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"skillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PlayerSkillInfo skillInfo
        {
            get { return _skillInfo; }
            set { _skillInfo = value; }
        }
        /// <summary>
        /// TwosComplement writes a plain varint. For example, 5 takes one byte, -1 takes ten bytes,
        /// and 0 is not written at all because it equals the default. The same holds for
        /// governingLevel, governingBook and otherTroops.
        /// </summary>
        private int _badge;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"badge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int badge
        {
            get { return _badge; }
            set { _badge = value; }
        }
        private int _governingLevel;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"governingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int governingLevel
        {
            get { return _governingLevel; }
            set { _governingLevel = value; }
        }
        private int _governingBook;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"governingBook", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int governingBook
        {
            get { return _governingBook; }
            set { _governingBook = value; }
        }
        private int _otherTroops;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"otherTroops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int otherTroops
        {
            get { return _otherTroops; }
            set { _otherTroops = value; }
        }
        /// <summary>
        /// Keeps tags that the reply does not declare, so they can be written back unchanged.
        /// Storage is allocated only on request.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerSkillInfo")]
    public partial class PlayerSkillInfo : global::ProtoBuf.IExtensible {
        public PlayerSkillInfo() {}

        /// <summary>
        /// Its tags 1 to 3 are numbered separately from those of the enclosing reply, since each
        /// message type has its own tag space.
        /// </summary>
        private int _ID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// This uID is a 64-bit varint and has no link to the string uID in DiamondBuyReq. Values
        /// above int range round-trip here without loss.
        /// </summary>
        private long _uID;
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long uID
        {
            get { return _uID; }
            set { _uID = value; }
        }
        private int _level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int level
        {
            get { return _level; }
            set { _level = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
