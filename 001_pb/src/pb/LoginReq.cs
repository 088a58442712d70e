/*
 * Defines a login request carrying an int server ID, a guest flag and three strings (device ID,
 * account, password) under tags 1 to 5. The strings start as string.Empty and are written
 * length-prefixed in UTF-8 only when non-empty.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"LoginReq")]
  public partial class LoginReq : global::ProtoBuf.IExtensible
  {
    private int _ServerID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"ServerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ServerID
    {
      get { return _ServerID; }
      set { _ServerID = value; }
    }

    /// <summary>
    /// DefaultValue("") makes the serializer skip an empty string. Because the field initializer is
    /// string.Empty, a reader that gets no tag 2 still sees an empty string, not null.
    /// </summary>
    private string _deviceID = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"deviceID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceID
    {
      get { return _deviceID; }
      set { _deviceID = value; }
    }

    /// <summary>
    /// The guest flag is independent of account and password; this class does not clear or check
    /// those strings when isGuest is true.
    /// </summary>
    private bool _isGuest;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isGuest", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isGuest
    {
      get { return _isGuest; }
      set { _isGuest = value; }
    }

    /// <summary>
    /// An empty account is not written and reads back as string.Empty.
    /// </summary>
    private string _account = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"account", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string account
    {
      get { return _account; }
      set { _account = value; }
    }

    /// <summary>
    /// The password follows the same empty-string default as account: an empty value is not written
    /// and reads back as string.Empty.
    /// </summary>
    private string _password = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
