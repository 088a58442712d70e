/*
 * Holds service-level options. Apart from the raw options under tag 999, every field that is read
 * goes to the lazily created extension store, so options not declared here survive a round trip.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"ServiceOptions")]
  public partial class ServiceOptions : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The list is get-only: readers append to it, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<UninterpretedOption>();
    [global::ProtoBuf.ProtoMemberAttribute(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
