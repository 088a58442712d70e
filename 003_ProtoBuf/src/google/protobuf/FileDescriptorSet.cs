/*
 * Wraps a list of file descriptors as a single message, so several FileDescriptorProto objects can
 * be written and read as one stream.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"FileDescriptorSet")]
  public partial class FileDescriptorSet : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Entries keep stream order; reading a second stream into the same object appends to the list
    /// rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FileDescriptorProto> _file = new global::System.Collections.Generic.List<FileDescriptorProto>();
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"file", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FileDescriptorProto> file
    {
      get { return _file; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
