/*
 * Declares a protobuf-net message whose only content is one integer under tag 1, plus storage for
 * undeclared tags.
 */
#pragma warning disable CS1591, CS0612, CS3021
namespace pb {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"VipPackBuyReq")]
    public partial class VipPackBuyReq : global::ProtoBuf.IExtensible {
        public VipPackBuyReq() {}

        /// <summary>
        /// A value of 0 equals the default and is not written. A request for level 0 therefore
        /// encodes as an empty message.
        /// </summary>
        private int _buyVipLevel;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"buyVipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValueAttribute(default(int))]
        public int buyVipLevel
        {
            get { return _buyVipLevel; }
            set { _buyVipLevel = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
