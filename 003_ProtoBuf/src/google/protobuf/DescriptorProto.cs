/*
 * Describes one message type as a protobuf-net contract: a name, its fields, nested message types,
 * enum types, extension ranges, extension fields and an optional options message. Nested message
 * types are held as further DescriptorProto instances, so the description can recurse. Each
 * property's ProtoMember attribute gives the wire tag it is read from and written to, so
 * protobuf-net drives both directions from the attributes alone. Repeated members are getter-only
 * lists created with the object, so reading a stream appends into them. Tags the class does not
 * declare go to a lazily created extension store, one per message object, and the nested range
 * type has its own.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"DescriptorProto")]
  public partial class DescriptorProto : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Starts as the empty string, which matches the DefaultValue below. An empty name is therefore
    /// left off the wire, and an absent one reads back as empty.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// Readonly and never null, so callers add items instead of replacing the list. A decoded
    /// stream with several tag-2 entries appends one FieldDescriptorProto per entry, in order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FieldDescriptorProto> _field = new global::System.Collections.Generic.List<FieldDescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"field", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FieldDescriptorProto> field
    {
      get { return _field; }
    }

    /// <summary>
    /// Holds child DescriptorProto objects, so a message description forms a tree; deserializing
    /// recurses through this same contract for each tag-3 entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DescriptorProto> _nested_type = new global::System.Collections.Generic.List<DescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"nested_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DescriptorProto> nested_type
    {
      get { return _nested_type; }
    }

    private readonly global::System.Collections.Generic.List<EnumDescriptorProto> _enum_type = new global::System.Collections.Generic.List<EnumDescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"enum_type", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EnumDescriptorProto> enum_type
    {
      get { return _enum_type; }
    }

    /// <summary>
    /// Each entry is a nested ExtensionRange holding a start and an end number, written as its own
    /// sub-message under tag 5.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DescriptorProto.ExtensionRange> _extension_range = new global::System.Collections.Generic.List<DescriptorProto.ExtensionRange>();
    [global::ProtoBuf.ProtoMemberAttribute(5, Name=@"extension_range", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DescriptorProto.ExtensionRange> extension_range
    {
      get { return _extension_range; }
    }

    /// <summary>
    /// Uses the same FieldDescriptorProto contract as field but a separate tag, 6, so the two lists
    /// stay distinct on the wire.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FieldDescriptorProto> _extension = new global::System.Collections.Generic.List<FieldDescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(6, Name=@"extension", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FieldDescriptorProto> extension
    {
      get { return _extension; }
    }

    /// <summary>
    /// Null until set. A null options message is not written, and a stream without tag 7 leaves it
    /// null.
    /// </summary>
    private MessageOptions _options = null;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"options", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(MessageOptions))]
    public MessageOptions options
    {
      get { return _options; }
      set { _options = value; }
    }

    [global::System.Serializable, ProtoContract(Name=@"ExtensionRange")]
    public partial class ExtensionRange : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// Both start and end default to zero, so a bound of 0 is omitted on write and reads back as
      /// 0 when absent. TwosComplement writes them as plain varints.
      /// </summary>
      private int _start;
      [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"start", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int start
      {
        get { return _start; }
        set { _start = value; }
      }

      private int _end;
      [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"end", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      [global::System.ComponentModel.DefaultValue(default(int))]
      public int end
      {
        get { return _end; }
        set { _end = value; }
      }

      /// <summary>
      /// This range keeps its own extension store, separate from the one on the enclosing
      /// DescriptorProto.
      /// </summary>
      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    /// <summary>
    /// Created on first request only when createIfMissing is true. Extensible.GetExtensionObject
    /// stores the new object back through the ref, so later calls reuse it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
