/*
 * Describes one task as a protobuf-net message with thirteen optional fields: a long uID and an
 * int ID, text fields, three enums, progress counters, a reward list and flags. Every scalar and
 * enum has a DefaultValue that matches its initializer, so protobuf-net omits fields still at
 * their defaults and a reader restores the same values. Progress travels as two independent ints;
 * nothing here ties process to processLimit, or isFinished to either of them.
 */
using System;
using ProtoBuf;
using System.ComponentModel;
using pb;


namespace pb
{
  [global::System.Serializable, ProtoContract(Name=@"TaskInfo")]
  public partial class TaskInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// uID is a long encoded as a varint: a non-negative value up to 127 takes one byte, and 0 is
    /// not written at all.
    /// </summary>
    private long _uID;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }

    /// <summary>
    /// Both name and msg default to string.Empty and are omitted when they are empty.
    /// </summary>
    private string _name = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }

    /// <summary>
    /// type, mainTaskType and achiveType each start at the member named in their DefaultValue.
    /// Leaving one unchanged sends nothing for its tag, and the reader restores that member.
    /// </summary>
    private TaskType _type = TaskType.MAIN_TYPE;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(TaskType.MAIN_TYPE)]
    public TaskType type
    {
      get { return _type; }
      set { _type = value; }
    }

    private MainTaskType _mainTaskType = MainTaskType.ROLE_TYPE;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"mainTaskType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(MainTaskType.ROLE_TYPE)]
    public MainTaskType mainTaskType
    {
      get { return _mainTaskType; }
      set { _mainTaskType = value; }
    }

    private AchiveType _achiveType = AchiveType.BASIC_TYPE;
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"achiveType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(AchiveType.BASIC_TYPE)]
    public AchiveType achiveType
    {
      get { return _achiveType; }
      set { _achiveType = value; }
    }

    private string _msg = string.Empty;
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"msg", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string msg
    {
      get { return _msg; }
      set { _msg = value; }
    }

    /// <summary>
    /// process and processLimit are sent as separate varints. For example, a task at 3 of 10 writes
    /// both 3 and 10, while a task at 0 of 10 writes only processLimit.
    /// </summary>
    private int _process;
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"process", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int process
    {
      get { return _process; }
      set { _process = value; }
    }

    private int _processLimit;
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"processLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int processLimit
    {
      get { return _processLimit; }
      set { _processLimit = value; }
    }

    /// <summary>
    /// Repeated field 9, getter-only; deserialisation appends the decoded ObjectInfo entries to the
    /// existing list.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ObjectInfo> _rewardList = new global::System.Collections.Generic.List<ObjectInfo>();
    [global::ProtoBuf.ProtoMemberAttribute(9, Name=@"rewardList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ObjectInfo> rewardList
    {
      get { return _rewardList; }
    }

    private int _starLevel;
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"starLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int starLevel
    {
      get { return _starLevel; }
      set { _starLevel = value; }
    }

    private int _achievementCount;
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"achievementCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int achievementCount
    {
      get { return _achievementCount; }
      set { _achievementCount = value; }
    }

    /// <summary>
    /// False is omitted, so only finished tasks carry field 12.
    /// </summary>
    private bool _isFinished;
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"isFinished", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isFinished
    {
      get { return _isFinished; }
      set { _isFinished = value; }
    }

    /// <summary>
    /// ID is an int at tag 13, separate from the long uID at tag 1; changing either tag number
    /// breaks decoding for existing peers.
    /// </summary>
    private int _ID;
    [global::ProtoBuf.ProtoMemberAttribute(13, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
