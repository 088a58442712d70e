/*
 * Records where the elements of a .proto file sit in its source text. It holds a list of
 * locations, each pairing a path into the FileDescriptorProto with a text span. Both the outer
 * message and each Location keep undeclared fields in their own extension store.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"SourceCodeInfo")]
  public partial class SourceCodeInfo : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<SourceCodeInfo.Location> _location = new global::System.Collections.Generic.List<SourceCodeInfo.Location>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"location", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SourceCodeInfo.Location> location
    {
      get { return _location; }
    }

    [global::System.Serializable, ProtoContract(Name=@"Location")]
    public partial class Location : global::ProtoBuf.IExtensible
    {
      /// <summary>
      /// A path alternates field numbers and list indexes; for example, [4, 0] is field 4 of
      /// FileDescriptorProto (message_type), entry 0, which is the file's first message.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _path = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"path", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> path
      {
        get { return _path; }
      }

      /// <summary>
      /// In the descriptor format, three ints mean start line, start column and end column on a
      /// single line; four ints add an end line before the end column. All values are zero-based.
      /// </summary>
      private readonly global::System.Collections.Generic.List<int> _span = new global::System.Collections.Generic.List<int>();
      [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"span", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
      public global::System.Collections.Generic.List<int> span
      {
        get { return _span; }
      }

      private global::ProtoBuf.IExtension extensionObject;
      global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
