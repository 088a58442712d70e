/*
 * Declares a protobuf-net message that pairs a player number with a list of field names and an
 * optional PlayerInfo sub-message. Each part is optional on the wire. An empty list or a null
 * playerInfo adds no bytes.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"SyncPlayerInfo")]
    public partial class SyncPlayerInfo : global::ProtoBuf.IExtensible {
        public SyncPlayerInfo() {}

        private long _playerID;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(long))]
        public long playerID
        {
            get { return _playerID; }
            set { _playerID = value; }
        }
        /// <summary>
        /// The list is readonly and has no setter, so protobuf-net adds the decoded items into this
        /// existing list instead of replacing it. Each string is written under its own tag 2 entry,
        /// and an empty list writes nothing. Deserializing into an instance that already holds
        /// items appends to those items.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _syncFields = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(2, Name=@"syncFields", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> syncFields
        {
            get { return _syncFields; }
        }

        /// <summary>
        /// A null playerInfo is skipped on write and comes back as null after a read.
        /// </summary>
        private PlayerInfo _playerInfo;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute(null)]
        public PlayerInfo playerInfo
        {
            get { return _playerInfo; }
            set { _playerInfo = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
