/*
 * Defines one ranked row of four fields numbered 1 to 4: an int rank, a guildName string, an int
 * value and an int scale. Each field is optional and is left out when it holds its default.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"GuildAttackedValue")]
  public partial class GuildAttackedValue : global::ProtoBuf.IExtensible
  {
    private int _rank;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }

    private string _guildName = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }

    private int _value;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      // In this setter the bare word value is the implicit setter parameter, not the property of
      // the same name, so the incoming number is stored in the field.
      set { _value = value; }
    }

    /// <summary>
    /// Kept as a separate int. Nothing in this class combines it with value, so any scaling is done
    /// by callers.
    /// </summary>
    private int _scale;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"scale", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int scale
    {
      get { return _scale; }
      set { _scale = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
