/*
 * Defines a login reply made of two flags, an int server timer and two nested messages (LoginReq
 * and PlayerInfo). Tags 1, 2, 3, 5 and 6 are used and tag 4 is skipped. Each field is optional:
 * false, 0 and null are not written, and missing fields read back as those defaults.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"LoginRep")]
  public partial class LoginRep : global::ProtoBuf.IExtensible
  {
    private bool _isSucceed;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"isSucceed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSucceed
    {
      get { return _isSucceed; }
      set { _isSucceed = value; }
    }

    /// <summary>
    /// A complete LoginReq is nested under tag 2. Every field that object holds when serialized,
    /// including account and password when set, is written into this reply.
    /// </summary>
    private LoginReq _loginReq = null;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"loginReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(LoginReq))]
    public LoginReq loginReq
    {
      get { return _loginReq; }
      set { _loginReq = value; }
    }

    private bool _isHaveRole;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isHaveRole", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isHaveRole
    {
      get { return _isHaveRole; }
      set { _isHaveRole = value; }
    }

    /// <summary>
    /// This field uses tag 5; this class declares no tag 4. A tag 4 field from a peer is therefore
    /// kept in the extension object and is not mapped to any property.
    /// </summary>
    private int _ServerTimer;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"ServerTimer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ServerTimer
    {
      get { return _ServerTimer; }
      set { _ServerTimer = value; }
    }

    /// <summary>
    /// The PlayerInfo is null until assigned and is left out while null. A reply read without tag 6
    /// has null here.
    /// </summary>
    private PlayerInfo _playerInfo = null;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"playerInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(PlayerInfo))]
    public PlayerInfo playerInfo
    {
      get { return _playerInfo; }
      set { _playerInfo = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
