#pragma warning disable CS1591, CS0612, CS3021
namespace pb {
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DiamondBuyReq")]
    public partial class DiamondBuyReq : global::ProtoBuf.IExtensible {
        /// <summary>
        /// protobuf-net calls this public parameterless constructor to build an instance before it
        /// fills in fields it reads off the wire.
        /// </summary>
        public DiamondBuyReq() {}

        /// <summary>
        /// Every string field starts as "" rather than null. Because DefaultValue("") matches that
        /// start value, a field still equal to "" is not written. A reader then sees the same "" as
        /// if the sender had never set it.
        /// </summary>
        private string _sID = "";
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string sID
        {
            get { return _sID; }
            set { _sID = value; }
        }
        private string _uID = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string uID
        {
            get { return _uID; }
            set { _uID = value; }
        }
        private string _clientOrder = "";
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"clientOrder", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string clientOrder
        {
            get { return _clientOrder; }
            set { _clientOrder = value; }
        }
        private string _order_id = "";
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"order_id", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string order_id
        {
            get { return _order_id; }
            set { _order_id = value; }
        }
        /// <summary>
        /// The amount is carried as text and not as a number, so the wire never checks or converts
        /// its format.
        /// </summary>
        private string _income_money = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"income_money", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string income_money
        {
            get { return _income_money; }
            set { _income_money = value; }
        }
        private string _productid = "";
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"productid", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValueAttribute("")]
        public string productid
        {
            get { return _productid; }
            set { _productid = value; }
        }
        /// <summary>
        /// Holds fields whose tag numbers this class does not declare. It is created lazily only
        /// when createIfMissing is true, so such fields survive a read followed by a rewrite.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
}

#pragma warning restore CS1591, CS0612, CS3021
