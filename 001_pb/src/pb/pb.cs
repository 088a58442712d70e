/*
 * Defines protobuf-net message contracts that encode player state and two small requests into the
 * Protocol Buffers wire format and decode them back. PlayerInfo is the large aggregate. It nests
 * other contract types as length-prefixed sub-messages under fixed numeric tags, and a Production
 * list sits among them. PlayerGuideReq and PlayerUpdateReq are small flat requests. Each class
 * holds plain backing fields behind properties, and protobuf-net reads and writes them by tag
 * number, never by member order or name. So tag numbers are what keep already-encoded data
 * readable, and they must not change once data exists.
 */
namespace pb
{
  #region Messages
  /// <summary>
  /// 角色信息/// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerInfo")]
  public partial class PlayerInfo : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Backing field for tag 1, a bool written as a varint of 0 or 1 with key byte 0x08
    /// ((1&lt;&lt;3)|0). Because of the DefaultValue(false) attribute, protobuf-net leaves a false
    /// value out of the output. A receiver therefore sees false whether the sender set false or
    /// never set it.
    /// </summary>
    private bool _isMale;
    /// <summary>
    /// IsRequired = false plus the DefaultValue attribute lets the serializer skip the member
    /// whenever it equals the default. Every scalar member in these classes follows the same
    /// pattern, so zero, false and empty values cost no bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"isMale", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isMale
    {
      get { return _isMale; }
      set { _isMale = value; }
    }

    /// <summary>
    /// TwosComplement writes the int as a plain varint of its two's-complement bits. For example,
    /// level = 5 encodes as the key 0x10 ((2&lt;&lt;3)|0) followed by 0x05, two bytes in all. A
    /// negative value such as -1 is sign-extended to 64 bits and takes ten varint bytes. Level 0 is
    /// not written at all.
    /// </summary>
    private int _level;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _vipLevel;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"vipLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipLevel
    {
      get { return _vipLevel; }
      set { _vipLevel = value; }
    }
    /// <summary>
    /// The initializer sets string.Empty to match DefaultValue(""). A freshly built instance and
    /// one decoded from a message without tag 4 therefore hold the same value. A non-empty name is
    /// written as a length-prefixed UTF-8 string under key 0x22 ((4&lt;&lt;3)|2).
    /// </summary>
    private string _RoleName = string.Empty;
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"RoleName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string RoleName
    {
      get { return _RoleName; }
      set { _RoleName = value; }
    }
    /// <summary>
    /// exp and expLimit are independent long fields under tags 5 and 6. Nothing in this class ties
    /// one to the other, so any relation between them has to be kept by whoever fills the message.
    /// The same holds for power/powerLimit, vipExp/vipExpLimit, reputation/limitReputation and
    /// achievement/achievementLimit.
    /// </summary>
    private long _exp;
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long exp
    {
      get { return _exp; }
      set { _exp = value; }
    }
    private long _expLimit;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"expLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long expLimit
    {
      get { return _expLimit; }
      set { _expLimit = value; }
    }
    private int _combatPower;
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"combatPower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int combatPower
    {
      get { return _combatPower; }
      set { _combatPower = value; }
    }
    private long _power;
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"power", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long power
    {
      get { return _power; }
      set { _power = value; }
    }
    private long _powerLimit;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"powerLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long powerLimit
    {
      get { return _powerLimit; }
      set { _powerLimit = value; }
    }
    private int _vipExp;
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"vipExp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipExp
    {
      get { return _vipExp; }
      set { _vipExp = value; }
    }
    private int _vipExpLimit;
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"vipExpLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vipExpLimit
    {
      get { return _vipExpLimit; }
      set { _vipExpLimit = value; }
    }
    private int _governingLevel;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"governingLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int governingLevel
    {
      get { return _governingLevel; }
      set { _governingLevel = value; }
    }
    private int _reputation;
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"reputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reputation
    {
      get { return _reputation; }
      set { _reputation = value; }
    }
    private int _limitReputation;
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"limitReputation", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int limitReputation
    {
      get { return _limitReputation; }
      set { _limitReputation = value; }
    }
    private int _reputationLevel;
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"reputationLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int reputationLevel
    {
      get { return _reputationLevel; }
      set { _reputationLevel = value; }
    }
    /// <summary>
    /// Tag 16 is the first tag here whose key no longer fits in one byte. The key is
    /// (16&lt;&lt;3)|0 = 128, written as the varint 0x80 0x01. Tags 1 to 15 need a one-byte key,
    /// and every later member in this class pays two key bytes.
    /// </summary>
    private int _diamond;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"diamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int diamond
    {
      get { return _diamond; }
      set { _diamond = value; }
    }
    /// <summary>
    /// Holds a nested Energy message, written length-prefixed under tag 17 when it is non-null.
    /// DefaultValue(null) means a null reference is simply omitted. After decoding a message that
    /// lacked tag 17 the property stays null, so readers must check it before use.
    /// </summary>
    private Energy _energy;
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"energy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Energy energy
    {
      get { return _energy; }
      set { _energy = value; }
    }
    /// <summary>
    /// Repeated fields are getter-only over a readonly list that is created with the object.
    /// Decoding adds elements to the existing list rather than replacing it. Deserializing into an
    /// instance that already holds items therefore appends to them. Each element is written in list
    /// order as its own length-prefixed sub-message under tag 18.
    /// </summary>
    private readonly global::System.Collections.Generic.List<PlayerSkillInfo> _playerSkillInfo = new global::System.Collections.Generic.List<PlayerSkillInfo>();
    [global::ProtoBuf.ProtoMember(18, Name=@"playerSkillInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<PlayerSkillInfo> playerSkillInfo
    {
      get { return _playerSkillInfo; }
    }
  
    private readonly global::System.Collections.Generic.List<BuildInfo> _buildInfos = new global::System.Collections.Generic.List<BuildInfo>();
    [global::ProtoBuf.ProtoMember(19, Name=@"buildInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildInfo> buildInfos
    {
      get { return _buildInfos; }
    }
  
    /// <summary>
    /// warShipsAll (tag 20) and warShipsIsHave (tag 21) share the WarShipInfo element type but are
    /// separate lists. protobuf-net does not track object identity by default. An instance placed
    /// in both lists is written twice and decodes as two distinct objects.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WarShipInfo> _warShipsAll = new global::System.Collections.Generic.List<WarShipInfo>();
    [global::ProtoBuf.ProtoMember(20, Name=@"warShipsAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarShipInfo> warShipsAll
    {
      get { return _warShipsAll; }
    }
  
    private readonly global::System.Collections.Generic.List<WarShipInfo> _warShipsIsHave = new global::System.Collections.Generic.List<WarShipInfo>();
    [global::ProtoBuf.ProtoMember(21, Name=@"warShipsIsHave", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarShipInfo> warShipsIsHave
    {
      get { return _warShipsIsHave; }
    }
  
    /// <summary>
    /// Tags 22, 40 and 54 all carry an InProdutionWarship, as warshipInProduc, warshipInUpdate and
    /// warshipInProduc2. Only the tag number tells a receiver which slot a value belongs to. Each
    /// slot is independently null-omitted.
    /// </summary>
    private InProdutionWarship _warshipInProduc;
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"warshipInProduc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InProdutionWarship warshipInProduc
    {
      get { return _warshipInProduc; }
      set { _warshipInProduc = value; }
    }
  
    private readonly global::System.Collections.Generic.List<MotherShipInfo> _motherShipInfos = new global::System.Collections.Generic.List<MotherShipInfo>();
    [global::ProtoBuf.ProtoMember(23, Name=@"motherShipInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MotherShipInfo> motherShipInfos
    {
      get { return _motherShipInfos; }
    }
  
    /// <summary>
    /// The key for tag 24 is (24&lt;&lt;3)|0 = 192, written as the two bytes 0xC0 0x01, followed by
    /// the ID as a varint. A long ID up to 127 adds one more byte, so the field takes three bytes
    /// in all. A PlayerID of 0 is not written.
    /// </summary>
    private long _PlayerID;
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"PlayerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long PlayerID
    {
      get { return _PlayerID; }
      set { _PlayerID = value; }
    }
    /// <summary>
    /// leadTroops (tag 25) and otherTroops (tag 43) are separate int fields. The encoding keeps
    /// them apart purely by tag, even though they sit far apart in the member list.
    /// </summary>
    private int _leadTroops;
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"leadTroops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int leadTroops
    {
      get { return _leadTroops; }
      set { _leadTroops = value; }
    }
  
    /// <summary>
    /// The levelBufs and cards lists follow the same append-on-decode rule as every other repeated
    /// member here. Each element is a length-prefixed sub-message under its tag, and an empty list
    /// writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<LevelBuf> _levelBufs = new global::System.Collections.Generic.List<LevelBuf>();
    [global::ProtoBuf.ProtoMember(26, Name=@"levelBufs", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<LevelBuf> levelBufs
    {
      get { return _levelBufs; }
    }
  
    private readonly global::System.Collections.Generic.List<Card> _cards = new global::System.Collections.Generic.List<Card>();
    [global::ProtoBuf.ProtoMember(27, Name=@"cards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Card> cards
    {
      get { return _cards; }
    }
  
    /// <summary>
    /// Uses the same BuildInfo element type as buildInfos (tag 19) but tag 28. Decoded elements go
    /// only into the list whose tag they arrived under.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuildInfo> _resourceInfos = new global::System.Collections.Generic.List<BuildInfo>();
    [global::ProtoBuf.ProtoMember(28, Name=@"resourceInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuildInfo> resourceInfos
    {
      get { return _resourceInfos; }
    }
  
    /// <summary>
    /// techInProduc and itemInProduc (tag 31) are single optional sub-messages. Each is null when
    /// absent, like the other InProdution-typed slots.
    /// </summary>
    private InProdutionTech _techInProduc;
    [global::ProtoBuf.ProtoMember(29, IsRequired = false, Name=@"techInProduc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InProdutionTech techInProduc
    {
      get { return _techInProduc; }
      set { _techInProduc = value; }
    }
  
    /// <summary>
    /// itemsAll (30), itemsInBackpack (32) and itemsInShop (33) all hold ItemInfo. They are encoded
    /// as three separate repeated fields, with no shared storage between the lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ItemInfo> _itemsAll = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMember(30, Name=@"itemsAll", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> itemsAll
    {
      get { return _itemsAll; }
    }
  
    private InProdutionItem _itemInProduc;
    [global::ProtoBuf.ProtoMember(31, IsRequired = false, Name=@"itemInProduc", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InProdutionItem itemInProduc
    {
      get { return _itemInProduc; }
      set { _itemInProduc = value; }
    }
  
    private readonly global::System.Collections.Generic.List<ItemInfo> _itemsInBackpack = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMember(32, Name=@"itemsInBackpack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> itemsInBackpack
    {
      get { return _itemsInBackpack; }
    }
  
    private readonly global::System.Collections.Generic.List<ItemInfo> _itemsInShop = new global::System.Collections.Generic.List<ItemInfo>();
    [global::ProtoBuf.ProtoMember(33, Name=@"itemsInShop", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ItemInfo> itemsInShop
    {
      get { return _itemsInShop; }
    }
  
    private readonly global::System.Collections.Generic.List<FormationInfo> _formationInfo = new global::System.Collections.Generic.List<FormationInfo>();
    [global::ProtoBuf.ProtoMember(34, Name=@"formationInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FormationInfo> formationInfo
    {
      get { return _formationInfo; }
    }
  
    private readonly global::System.Collections.Generic.List<MailInfo> _mailInfos = new global::System.Collections.Generic.List<MailInfo>();
    [global::ProtoBuf.ProtoMember(35, Name=@"mailInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MailInfo> mailInfos
    {
      get { return _mailInfos; }
    }
  
    /// <summary>
    /// warshipTeamInfos (tag 36) and enemyTeamInfos (tag 63) both use WarshipTeamInfo. Only the tag
    /// decides which list a decoded team lands in.
    /// </summary>
    private readonly global::System.Collections.Generic.List<WarshipTeamInfo> _warshipTeamInfos = new global::System.Collections.Generic.List<WarshipTeamInfo>();
    [global::ProtoBuf.ProtoMember(36, Name=@"warshipTeamInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarshipTeamInfo> warshipTeamInfos
    {
      get { return _warshipTeamInfos; }
    }
  
    private readonly global::System.Collections.Generic.List<WarshipRepairInfo> _warshipRepairInfo = new global::System.Collections.Generic.List<WarshipRepairInfo>();
    [global::ProtoBuf.ProtoMember(37, Name=@"warshipRepairInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarshipRepairInfo> warshipRepairInfo
    {
      get { return _warshipRepairInfo; }
    }
  
    private readonly global::System.Collections.Generic.List<CollectInfo> _collectInfos = new global::System.Collections.Generic.List<CollectInfo>();
    [global::ProtoBuf.ProtoMember(38, Name=@"collectInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CollectInfo> collectInfos
    {
      get { return _collectInfos; }
    }
  
    /// <summary>
    /// currentPoint is an optional nested Point under tag 39. As with the other message-typed
    /// members, it is null until set or decoded.
    /// </summary>
    private Point _currentPoint;
    [global::ProtoBuf.ProtoMember(39, IsRequired = false, Name=@"currentPoint", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Point currentPoint
    {
      get { return _currentPoint; }
      set { _currentPoint = value; }
    }
    private InProdutionWarship _warshipInUpdate;
    [global::ProtoBuf.ProtoMember(40, IsRequired = false, Name=@"warshipInUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InProdutionWarship warshipInUpdate
    {
      get { return _warshipInUpdate; }
      set { _warshipInUpdate = value; }
    }
    /// <summary>
    /// nowPlayerGuideID is a plain int under tag 41. A value of 0 is never sent, so 0 and "not
    /// reported" look the same to the receiver.
    /// </summary>
    private int _nowPlayerGuideID;
    [global::ProtoBuf.ProtoMember(41, IsRequired = false, Name=@"nowPlayerGuideID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nowPlayerGuideID
    {
      get { return _nowPlayerGuideID; }
      set { _nowPlayerGuideID = value; }
    }
    private bool _isBuyDailyReputation;
    [global::ProtoBuf.ProtoMember(42, IsRequired = false, Name=@"isBuyDailyReputation", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isBuyDailyReputation
    {
      get { return _isBuyDailyReputation; }
      set { _isBuyDailyReputation = value; }
    }
    private int _otherTroops;
    [global::ProtoBuf.ProtoMember(43, IsRequired = false, Name=@"otherTroops", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int otherTroops
    {
      get { return _otherTroops; }
      set { _otherTroops = value; }
    }
    private int _achievement;
    [global::ProtoBuf.ProtoMember(44, IsRequired = false, Name=@"achievement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int achievement
    {
      get { return _achievement; }
      set { _achievement = value; }
    }
    private int _achievementLimit;
    [global::ProtoBuf.ProtoMember(45, IsRequired = false, Name=@"achievementLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int achievementLimit
    {
      get { return _achievementLimit; }
      set { _achievementLimit = value; }
    }
    /// <summary>
    /// dailyTaskuID is stored as a long under tag 46, while nearby counters are ints. The long
    /// keeps the full 64-bit range through the varint encoding.
    /// </summary>
    private long _dailyTaskuID;
    [global::ProtoBuf.ProtoMember(46, IsRequired = false, Name=@"dailyTaskuID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long dailyTaskuID
    {
      get { return _dailyTaskuID; }
      set { _dailyTaskuID = value; }
    }
    /// <summary>
    /// nextFreshTime is held as an int, so it carries only the 32-bit signed range. Whatever unit
    /// it uses is fixed by the code that fills it, not by this contract.
    /// </summary>
    private int _nextFreshTime;
    [global::ProtoBuf.ProtoMember(47, IsRequired = false, Name=@"nextFreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int nextFreshTime
    {
      get { return _nextFreshTime; }
      set { _nextFreshTime = value; }
    }
    /// <summary>
    /// Despite its name, this member is an int counter under tag 48, not a bool. It is encoded as a
    /// varint and omitted when it is 0.
    /// </summary>
    private int _isFinishedDailyTaskCount;
    [global::ProtoBuf.ProtoMember(48, IsRequired = false, Name=@"isFinishedDailyTaskCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int isFinishedDailyTaskCount
    {
      get { return _isFinishedDailyTaskCount; }
      set { _isFinishedDailyTaskCount = value; }
    }
  
    /// <summary>
    /// rankInfos is a repeated RankInfo under tag 49. Decoded entries keep the order in which they
    /// were written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankInfo> _rankInfos = new global::System.Collections.Generic.List<RankInfo>();
    [global::ProtoBuf.ProtoMember(49, Name=@"rankInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankInfo> rankInfos
    {
      get { return _rankInfos; }
    }
  
    private int _technologyPoint;
    [global::ProtoBuf.ProtoMember(50, IsRequired = false, Name=@"technologyPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int technologyPoint
    {
      get { return _technologyPoint; }
      set { _technologyPoint = value; }
    }
  
    /// <summary>
    /// A repeated Production list under tag 51. Each Production sub-message carries its own rate,
    /// capacity and resource type.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Production> _productions = new global::System.Collections.Generic.List<Production>();
    [global::ProtoBuf.ProtoMember(51, Name=@"productions", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Production> productions
    {
      get { return _productions; }
    }
  
    private long _protectProduc;
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"protectProduc", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long protectProduc
    {
      get { return _protectProduc; }
      set { _protectProduc = value; }
    }
    /// <summary>
    /// buffInfos is a repeated BuffInfo under tag 53 and follows the same append-on-decode rule as
    /// the other lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BuffInfo> _buffInfos = new global::System.Collections.Generic.List<BuffInfo>();
    [global::ProtoBuf.ProtoMember(53, Name=@"buffInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BuffInfo> buffInfos
    {
      get { return _buffInfos; }
    }
  
    private InProdutionWarship _warshipInProduc2;
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"warshipInProduc2", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public InProdutionWarship warshipInProduc2
    {
      get { return _warshipInProduc2; }
      set { _warshipInProduc2 = value; }
    }
  
    /// <summary>
    /// buyPowerCount, baseBuildCount, otherBuildCount and rechargeDiamond (tags 55 to 58) are
    /// independent int counters. Each is omitted when it is 0.
    /// </summary>
    private int _buyPowerCount;
    [global::ProtoBuf.ProtoMember(55, IsRequired = false, Name=@"buyPowerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int buyPowerCount
    {
      get { return _buyPowerCount; }
      set { _buyPowerCount = value; }
    }
    private int _baseBuildCount;
    [global::ProtoBuf.ProtoMember(56, IsRequired = false, Name=@"baseBuildCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int baseBuildCount
    {
      get { return _baseBuildCount; }
      set { _baseBuildCount = value; }
    }
    private int _otherBuildCount;
    [global::ProtoBuf.ProtoMember(57, IsRequired = false, Name=@"otherBuildCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int otherBuildCount
    {
      get { return _otherBuildCount; }
      set { _otherBuildCount = value; }
    }
    private int _rechargeDiamond;
    [global::ProtoBuf.ProtoMember(58, IsRequired = false, Name=@"rechargeDiamond", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rechargeDiamond
    {
      get { return _rechargeDiamond; }
      set { _rechargeDiamond = value; }
    }
    /// <summary>
    /// The tag numbers jump from 58 to 60, and no member in this class uses tag 59. A new member
    /// must take a number not already assigned here. Renumbering an existing member would make
    /// previously encoded data decode into the wrong field.
    /// </summary>
    private RewardInfo _recharges;
    [global::ProtoBuf.ProtoMember(60, IsRequired = false, Name=@"recharges", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public RewardInfo recharges
    {
      get { return _recharges; }
      set { _recharges = value; }
    }
    /// <summary>
    /// friendInfos is a repeated FriendInfo under tag 61 and starts empty on every new instance.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FriendInfo> _friendInfos = new global::System.Collections.Generic.List<FriendInfo>();
    [global::ProtoBuf.ProtoMember(61, Name=@"friendInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FriendInfo> friendInfos
    {
      get { return _friendInfos; }
    }
  
    /// <summary>
    /// isInGuild (tag 62) and isProtected (tag 64) are bools omitted when false. Tag 62 needs a
    /// two-byte key, so setting either flag costs three bytes.
    /// </summary>
    private bool _isInGuild;
    [global::ProtoBuf.ProtoMember(62, IsRequired = false, Name=@"isInGuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isInGuild
    {
      get { return _isInGuild; }
      set { _isInGuild = value; }
    }
    private readonly global::System.Collections.Generic.List<WarshipTeamInfo> _enemyTeamInfos = new global::System.Collections.Generic.List<WarshipTeamInfo>();
    [global::ProtoBuf.ProtoMember(63, Name=@"enemyTeamInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WarshipTeamInfo> enemyTeamInfos
    {
      get { return _enemyTeamInfos; }
    }
  
    private bool _isProtected;
    [global::ProtoBuf.ProtoMember(64, IsRequired = false, Name=@"isProtected", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isProtected
    {
      get { return _isProtected; }
      set { _isProtected = value; }
    }
    /// <summary>
    /// A repeated bool without IsPacked, so each element is written with its own key. The key for
    /// tag 65 is (65&lt;&lt;3)|0 = 520, which is the varint 0x88 0x04. Each bool therefore costs
    /// three bytes, and a list of three flags takes nine. Unlike the single bool fields, false
    /// elements are written, because the list keeps its length and positions.
    /// </summary>
    private readonly global::System.Collections.Generic.List<bool> _isBuyVipPack = new global::System.Collections.Generic.List<bool>();
    [global::ProtoBuf.ProtoMember(65, Name=@"isBuyVipPack", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<bool> isBuyVipPack
    {
      get { return _isBuyVipPack; }
    }
  
    /// <summary>
    /// weekRewards (tag 66) and dailyReward (tag 67) are optional sub-messages. Each is null when
    /// absent from the decoded data.
    /// </summary>
    private WeekReward _weekRewards;
    [global::ProtoBuf.ProtoMember(66, IsRequired = false, Name=@"weekRewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public WeekReward weekRewards
    {
      get { return _weekRewards; }
      set { _weekRewards = value; }
    }
    private DailyReward _dailyReward;
    [global::ProtoBuf.ProtoMember(67, IsRequired = false, Name=@"dailyReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DailyReward dailyReward
    {
      get { return _dailyReward; }
      set { _dailyReward = value; }
    }
    /// <summary>
    /// Holds any fields the decoder found whose tags match no member here. Re-serializing the
    /// object writes those fields back out, so unknown data survives a round trip. protobuf-net
    /// calls GetExtensionObject with createIfMissing, and it creates this store lazily only when
    /// asked to.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 角色生产消息/// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Production")]
  public partial class Production : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// Production is a flat message of two longs and an enum. producHour (tag 1) and capacityLimit
    /// (tag 2) are varint-encoded and dropped when 0.
    /// </summary>
    private long _producHour;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"producHour", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long producHour
    {
      get { return _producHour; }
      set { _producHour = value; }
    }
    private long _capacityLimit;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"capacityLimit", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long capacityLimit
    {
      get { return _capacityLimit; }
      set { _capacityLimit = value; }
    }
    /// <summary>
    /// The enum field is initialized to ResourceType.GOLD to match its DefaultValue. GOLD is
    /// therefore never written. A decoded message without tag 3 yields GOLD, the same as a new
    /// instance. Other values are written as the varint of the enum's underlying number.
    /// </summary>
    private ResourceType _type = ResourceType.GOLD;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(ResourceType.GOLD)]
    public ResourceType type
    {
      get { return _type; }
      set { _type = value; }
    }
    /// <summary>
    /// This store works the same way as in PlayerInfo, keeping tags that Production does not
    /// declare so a decode and re-encode cycle does not drop them.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  /// <summary>
  /// 发送完成新手指引用于同步/// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerGuideReq")]
  public partial class PlayerGuideReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// The single step number sent by PlayerGuideReq goes under tag 1, key byte 0x08. A step of 0
    /// is not written, so the encoded request is then empty, and the receiver still reads 0.
    /// </summary>
    private int _newPlayerStep;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"newPlayerStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int newPlayerStep
    {
      get { return _newPlayerStep; }
      set { _newPlayerStep = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }

  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PlayerUpdateReq")]
  public partial class PlayerUpdateReq : global::ProtoBuf.IExtensible
  {
    /// <summary>
    /// PlayerUpdateReq pairs an int ID (tag 1) with a long uID (tag 2). They have different widths,
    /// and each is omitted when 0. For example, ID = 3 and uID = 0 encode as just 0x08 0x03.
    /// </summary>
    private int _ID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int ID
    {
      get { return _ID; }
      set { _ID = value; }
    }
    private long _uID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"uID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long uID
    {
      get { return _uID; }
      set { _uID = value; }
    }
    /// <summary>
    /// The unknown-field store here matches the one in the other classes and is created only when
    /// protobuf-net requests it.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  #endregion
  
}
