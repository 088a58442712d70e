/*
 * Holds file-level options as a protobuf-net contract: output package and class names, an
 * optimization mode, several code-generation flags and a list of raw options not yet interpreted.
 * Every scalar has a DefaultValue that matches its initializer, so a value left at its default is
 * not written and reads back the same. Unknown fields go to the lazily created extension store.
 */
using System;
using ProtoBuf;
using System.ComponentModel;


namespace google.protobuf
{
  [global::System.Serializable, ProtoContract(Name=@"FileOptions")]
  public partial class FileOptions : global::ProtoBuf.IExtensible
  {
    private string _java_package = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"java_package", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string java_package
    {
      get { return _java_package; }
      set { _java_package = value; }
    }

    private string _java_outer_classname = string.Empty;
    /// <summary>
    /// The tag numbers are not contiguous (1, 8, 9, 10, 16 to 20, and 999); they are each option's
    /// wire identity, so renumbering breaks the reading of data written earlier.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"java_outer_classname", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string java_outer_classname
    {
      get { return _java_outer_classname; }
      set { _java_outer_classname = value; }
    }

    /// <summary>
    /// OptimizeMode starts at 1, so default(OptimizeMode) is 0, which names no member; the
    /// initializer sets SPEED, so both a fresh object and an unwritten field mean SPEED.
    /// </summary>
    private FileOptions.OptimizeMode _optimize_for = FileOptions.OptimizeMode.SPEED;
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"optimize_for", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(FileOptions.OptimizeMode.SPEED)]
    public FileOptions.OptimizeMode optimize_for
    {
      get { return _optimize_for; }
      set { _optimize_for = value; }
    }

    private bool _java_multiple_files;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"java_multiple_files", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool java_multiple_files
    {
      get { return _java_multiple_files; }
      set { _java_multiple_files = value; }
    }

    private bool _cc_generic_services;
    /// <summary>
    /// Tags from 16 up need a two-byte key: for field 16 as a varint the key is (16 &lt;&lt; 3) | 0
    /// = 128, which no longer fits in one varint byte.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(16, IsRequired = false, Name=@"cc_generic_services", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool cc_generic_services
    {
      get { return _cc_generic_services; }
      set { _cc_generic_services = value; }
    }

    private bool _java_generic_services;
    [global::ProtoBuf.ProtoMemberAttribute(17, IsRequired = false, Name=@"java_generic_services", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool java_generic_services
    {
      get { return _java_generic_services; }
      set { _java_generic_services = value; }
    }

    private bool _py_generic_services;
    [global::ProtoBuf.ProtoMemberAttribute(18, IsRequired = false, Name=@"py_generic_services", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool py_generic_services
    {
      get { return _py_generic_services; }
      set { _py_generic_services = value; }
    }

    private bool _java_generate_equals_and_hash;
    [global::ProtoBuf.ProtoMemberAttribute(20, IsRequired = false, Name=@"java_generate_equals_and_hash", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool java_generate_equals_and_hash
    {
      get { return _java_generate_equals_and_hash; }
      set { _java_generate_equals_and_hash = value; }
    }

    /// <summary>
    /// Tag 999 holds options kept as raw name and value parts; the list has no setter, so
    /// deserialization appends to it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<UninterpretedOption> _uninterpreted_option = new global::System.Collections.Generic.List<UninterpretedOption>();
    [global::ProtoBuf.ProtoMemberAttribute(999, Name=@"uninterpreted_option", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UninterpretedOption> uninterpreted_option
    {
      get { return _uninterpreted_option; }
    }

    /// <summary>
    /// Member values equal the numbers on the wire, and TwosComplement writes them as plain
    /// varints; for example, LITE_RUNTIME goes out as the byte 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"OptimizeMode")]
    public enum OptimizeMode
    {
      [global::ProtoBuf.ProtoEnum(Name=@"SPEED", Value=1)]
      SPEED = 1,
      [global::ProtoBuf.ProtoEnum(Name=@"CODE_SIZE", Value=2)]
      CODE_SIZE = 2,
      [global::ProtoBuf.ProtoEnum(Name=@"LITE_RUNTIME", Value=3)]
      LITE_RUNTIME = 3,
    }

    /// <summary>
    /// Created only when GetExtensionObject is called with createIfMissing set to true; until then
    /// this stays null.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
