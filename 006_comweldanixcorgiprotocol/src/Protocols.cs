/*
 * Declares protobuf-net message contracts: plain classes whose properties are mapped by numbered
 * ProtoMember attributes to protocol buffer fields, so protobuf-net can serialize and deserialize
 * them. There are small request and response messages for auth, post appointment and tournament
 * results. AvatarData nests AvatarAttribute, AvatarGuild, AvatarProperty, AvatarState and
 * AvatarStatistics as sub-messages and lists. Optional scalars carry a DefaultValue that matches
 * their field initializer, so a value equal to the default is left off the wire and an absent
 * field reads back as that same value, while IsRequired members are written every time. The
 * classes hold no logic, and the field numbers, not the property names, define wire compatibility.
 */
namespace com.weldanix.corgi.protocol
{
  #region Messages

  /// <summary>
  /// Both members are optional ints. When both are 0 the message serializes to zero bytes, and a
  /// reader decoding an empty payload gets callback 0 and result 0, so 0 cannot be told apart from
  /// a field that was never sent.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"ApplyTournamentRes")]
  public class ApplyTournamentRes
  {
    /// <summary>
    /// The initializer matches the DefaultValue attribute below. Keeping the two equal makes a
    /// skipped field and an absent field decode to the same value.
    /// </summary>
    private int _callback = default(int);
    /// <summary>
    /// TwosComplement is a plain varint. The key byte is (1 &lt;&lt; 3) | 0 = 0x08, so callback 5
    /// is sent as 08 05, while a negative value such as -1 takes ten bytes because it is
    /// sign-extended to 64 bits.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _result = default(int);
    /// <summary>
    /// result is field 2 here. A peer matches on the number, not the property name, so renumbering
    /// breaks compatibility with existing senders and readers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
  }

  /// <summary>
  /// All three members are optional ints. A request built without setting avatarID or authorityID
  /// sends only the callback field and decodes with both of them at 0.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AppointPostReq")]
  public class AppointPostReq
  {
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _avatarID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatarID
    {
      get { return _avatarID; }
      set { _avatarID = value; }
    }
    /// <summary>
    /// authorityID is field 3 in this message but field 2 in AvatarGuild, because the same name
    /// maps to different numbers in each message.
    /// </summary>
    private int _authorityID = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"authorityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int authorityID
    {
      get { return _authorityID; }
      set { _authorityID = value; }
    }
  }

  /// <summary>
  /// The field layout matches ApplyTournamentRes (callback 1, result 2), so the same bytes decode
  /// identically into either type, and the expected type has to be named at deserialization.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AppointPostRes")]
  public class AppointPostRes
  {
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
  }

  /// <summary>
  /// accountID and token are required, so they are written even when accountID is 0. callback is
  /// optional and sits at field 3 here, whereas it is field 1 in most other messages.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AuthTokenReq")]
  public class AuthTokenReq
  {
    /// <summary>
    /// There is no initializer and no DefaultValue. As a required member it is always emitted, so 0
    /// goes out as 08 00.
    /// </summary>
    private int _accountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int accountID
    {
      get { return _accountID; }
      set { _accountID = value; }
    }
    /// <summary>
    /// token starts as null because it has no initializer, unlike the optional strings in
    /// AvatarData, which start as "".
    /// </summary>
    private string _token;
    /// <summary>
    /// DataFormat.Default for a string means length-prefixed UTF-8 under wire type 2, so the key
    /// byte is (2 &lt;&lt; 3) | 2 = 0x12.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"token", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string token
    {
      get { return _token; }
      set { _token = value; }
    }
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
  }

  /// <summary>
  /// result is required at field 1 and callback is optional at field 2, the reverse of the ordering
  /// in AuthTokenReq, where callback is field 3.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AuthTokenRes")]
  public class AuthTokenRes
  {
    /// <summary>
    /// Being required, result is written on every serialize, so a result of 0 still produces the
    /// bytes 08 00.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// callback is optional here and is omitted when 0, even though result is always present.
    /// </summary>
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
  }

  /// <summary>
  /// Eight optional ints are numbered 1 to 8, and a zero stat is not sent. For example, HP 100 and
  /// level 3 with the rest 0 encodes as 08 64 30 03: the key for field 6 is 6 &lt;&lt; 3 = 0x30.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AvatarAttribute")]
  public class AvatarAttribute
  {
    private int _HP = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int HP
    {
      get { return _HP; }
      set { _HP = value; }
    }
    private int _strength = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"strength", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int strength
    {
      get { return _strength; }
      set { _strength = value; }
    }
    private int _dexterity = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"dexterity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dexterity
    {
      get { return _dexterity; }
      set { _dexterity = value; }
    }
    private int _agility = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"agility", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int agility
    {
      get { return _agility; }
      set { _agility = value; }
    }
    private int _lucky = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"lucky", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lucky
    {
      get { return _lucky; }
      set { _lucky = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _experience = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int experience
    {
      get { return _experience; }
      set { _experience = value; }
    }
    /// <summary>
    /// battlePower is field 8 of this message and is stored apart from AvatarData.battlePoint
    /// (field 10 there). Nothing in these classes links the two values.
    /// </summary>
    private int _battlePower = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"battlePower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battlePower
    {
      get { return _battlePower; }
      set { _battlePower = value; }
    }
  }

  /// <summary>
  /// This message has 37 fields. It mixes six required members (avatarID, avatarType, avatarResID,
  /// avatarAttrib, hasNewGift, hasChooseProficient), ten repeated lists, five optional nested
  /// messages that default to null, and optional scalars. Fields 16 and above need a two-byte key;
  /// for example, the varint key for field 16 is 16 &lt;&lt; 3 = 128, encoded 80 01.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AvatarData")]
  public class AvatarData
  {
    private int _avatarID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"avatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatarID
    {
      get { return _avatarID; }
      set { _avatarID = value; }
    }
    private int _avatarType;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"avatarType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatarType
    {
      get { return _avatarType; }
      set { _avatarType = value; }
    }
    /// <summary>
    /// avatarName uses "" as both its initializer and its default, so an unset name is not sent and
    /// decodes as "". It sits at field 3 between two required ints, and protobuf-net writes in
    /// field-number order regardless of which members are required.
    /// </summary>
    private string _avatarName = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"avatarName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string avatarName
    {
      get { return _avatarName; }
      set { _avatarName = value; }
    }
    /// <summary>
    /// avatarResID is required even though its neighbour avatarName is optional, so a 0 here is
    /// still written as key 0x20 followed by 00.
    /// </summary>
    private int _avatarResID;
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"avatarResID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatarResID
    {
      get { return _avatarResID; }
      set { _avatarResID = value; }
    }
    /// <summary>
    /// avatarAttrib is a required nested message with no initializer, so it is null on a freshly
    /// constructed AvatarData. DataFormat.Default writes it length-delimited with key (5 &lt;&lt;
    /// 3) | 2 = 0x2A.
    /// </summary>
    private AvatarAttribute _avatarAttrib;
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"avatarAttrib", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public AvatarAttribute avatarAttrib
    {
      get { return _avatarAttrib; }
      set { _avatarAttrib = value; }
    }
    /// <summary>
    /// The list is readonly and created up front, so facades is never null. Because it has only a
    /// getter, protobuf-net adds decoded items to the existing list, and each element is written as
    /// its own length-delimited entry under field 6. Merging into an instance that already holds
    /// items appends to the list rather than replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Facade> _facades = new global::System.Collections.Generic.List<Facade>();
    [global::ProtoBuf.ProtoMember(6, Name=@"facades", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Facade> facades
    {
      get { return _facades; }
    }
  
    /// <summary>
    /// equipments (7) and equippedEquipment (9) share an element type but use separate field
    /// numbers. An object placed in both lists is serialized twice as independent copies and
    /// decodes as two distinct objects.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Equipment> _equipments = new global::System.Collections.Generic.List<Equipment>();
    [global::ProtoBuf.ProtoMember(7, Name=@"equipments", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Equipment> equipments
    {
      get { return _equipments; }
    }
  
    private readonly global::System.Collections.Generic.List<Consumable> _consumables = new global::System.Collections.Generic.List<Consumable>();
    [global::ProtoBuf.ProtoMember(8, Name=@"consumables", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Consumable> consumables
    {
      get { return _consumables; }
    }
  
    private readonly global::System.Collections.Generic.List<Equipment> _equippedEquipment = new global::System.Collections.Generic.List<Equipment>();
    [global::ProtoBuf.ProtoMember(9, Name=@"equippedEquipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Equipment> equippedEquipment
    {
      get { return _equippedEquipment; }
    }
  
    /// <summary>
    /// battlePoint, questPoint and the two remaining-time fields (12, 13) are independent optional
    /// ints, each omitted at 0. This class does not keep any of them consistent with the others.
    /// </summary>
    private int _battlePoint = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"battlePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battlePoint
    {
      get { return _battlePoint; }
      set { _battlePoint = value; }
    }
    private int _questPoint = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"questPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int questPoint
    {
      get { return _questPoint; }
      set { _questPoint = value; }
    }
    private int _battlePointRecoverRemainingTime = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"battlePointRecoverRemainingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int battlePointRecoverRemainingTime
    {
      get { return _battlePointRecoverRemainingTime; }
      set { _battlePointRecoverRemainingTime = value; }
    }
    private int _questPointRecoverRemainingTime = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"questPointRecoverRemainingTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int questPointRecoverRemainingTime
    {
      get { return _questPointRecoverRemainingTime; }
      set { _questPointRecoverRemainingTime = value; }
    }
  
    /// <summary>
    /// Each AvatarState entry carries its own stateID, stateType and ZigZag remainingEffect. An
    /// empty list writes nothing at all for field 14.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AvatarState> _avatarState = new global::System.Collections.Generic.List<AvatarState>();
    [global::ProtoBuf.ProtoMember(14, Name=@"avatarState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarState> avatarState
    {
      get { return _avatarState; }
    }
  
    private int _iconID = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"iconID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int iconID
    {
      get { return _iconID; }
      set { _iconID = value; }
    }
    /// <summary>
    /// This is a repeated int with TwosComplement and no IsPacked, so every entry gets its own key.
    /// The list [1, 2] becomes 80 01 01 80 01 02, which is six bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _randomBuffer = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(16, Name=@"randomBuffer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> randomBuffer
    {
      get { return _randomBuffer; }
    }
  
    /// <summary>
    /// Optional nested messages use DefaultValue(null), so a null reference is not written. An
    /// absent field leaves the property null after decoding, so readers have to test for null
    /// before use.
    /// </summary>
    private SocialUnit _socialUnit = default(SocialUnit);
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"socialUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SocialUnit socialUnit
    {
      get { return _socialUnit; }
      set { _socialUnit = value; }
    }
    /// <summary>
    /// ZigZag (sint64) maps 0, -1, 1, -2 to 0, 1, 2, 3, which keeps small negatives short.
    /// createTime further down is instead an int with plain TwosComplement.
    /// </summary>
    private long _lastLoginTime = default(long);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"lastLoginTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long lastLoginTime
    {
      get { return _lastLoginTime; }
      set { _lastLoginTime = value; }
    }
    /// <summary>
    /// Bools with DataFormat.Default go out as a varint 0 or 1. Being optional with default false,
    /// a false value here is not sent.
    /// </summary>
    private bool _havaSetReferralCode = default(bool);
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"havaSetReferralCode", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool havaSetReferralCode
    {
      get { return _havaSetReferralCode; }
      set { _havaSetReferralCode = value; }
    }
    /// <summary>
    /// challengeMessage starts as "" with DefaultValue(""), so an empty text is skipped on the wire
    /// and an absent field reads back as "", not null.
    /// </summary>
    private string _challengeMessage = "";
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"challengeMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string challengeMessage
    {
      get { return _challengeMessage; }
      set { _challengeMessage = value; }
    }
    private int _followerSlotCount = default(int);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"followerSlotCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int followerSlotCount
    {
      get { return _followerSlotCount; }
      set { _followerSlotCount = value; }
    }
    /// <summary>
    /// skill (22) is another getter-only list, never null, and it is filled element by element
    /// during deserialization.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Skill> _skill = new global::System.Collections.Generic.List<Skill>();
    [global::ProtoBuf.ProtoMember(22, Name=@"skill", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Skill> skill
    {
      get { return _skill; }
    }
  
    private MasterFollowerUnit _masterFollowerUnit = default(MasterFollowerUnit);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"masterFollowerUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MasterFollowerUnit masterFollowerUnit
    {
      get { return _masterFollowerUnit; }
      set { _masterFollowerUnit = value; }
    }
    private FriendUnit _friendUnit = default(FriendUnit);
    [global::ProtoBuf.ProtoMember(24, IsRequired = false, Name=@"friendUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public FriendUnit friendUnit
    {
      get { return _friendUnit; }
      set { _friendUnit = value; }
    }
    private readonly global::System.Collections.Generic.List<CombatTimes> _friendCombatTimes = new global::System.Collections.Generic.List<CombatTimes>();
    [global::ProtoBuf.ProtoMember(25, Name=@"friendCombatTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CombatTimes> friendCombatTimes
    {
      get { return _friendCombatTimes; }
    }
  
    private readonly global::System.Collections.Generic.List<AvatarStatistics> _avatarStatistics = new global::System.Collections.Generic.List<AvatarStatistics>();
    [global::ProtoBuf.ProtoMember(26, Name=@"avatarStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarStatistics> avatarStatistics
    {
      get { return _avatarStatistics; }
    }
  
    private int _createTime = default(int);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int createTime
    {
      get { return _createTime; }
      set { _createTime = value; }
    }
    private AvatarGuild _avatarGuild = default(AvatarGuild);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"avatarGuild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarGuild avatarGuild
    {
      get { return _avatarGuild; }
      set { _avatarGuild = value; }
    }
    /// <summary>
    /// hasNewGift is required, so it is written even when false: key (29 &lt;&lt; 3) = 232 is
    /// encoded E8 01, followed by 00. The optional havaSetReferralCode, by contrast, is skipped
    /// when false.
    /// </summary>
    private bool _hasNewGift;
    [global::ProtoBuf.ProtoMember(29, IsRequired = true, Name=@"hasNewGift", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool hasNewGift
    {
      get { return _hasNewGift; }
      set { _hasNewGift = value; }
    }
    private AvatarProperty _avatarProperty = default(AvatarProperty);
    [global::ProtoBuf.ProtoMember(30, IsRequired = false, Name=@"avatarProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarProperty avatarProperty
    {
      get { return _avatarProperty; }
      set { _avatarProperty = value; }
    }
    /// <summary>
    /// hasChooseProficient is likewise required and always written, so every serialized AvatarData
    /// carries field 31.
    /// </summary>
    private bool _hasChooseProficient;
    [global::ProtoBuf.ProtoMember(31, IsRequired = true, Name=@"hasChooseProficient", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool hasChooseProficient
    {
      get { return _hasChooseProficient; }
      set { _hasChooseProficient = value; }
    }
    private int _exchangeGameMoneyTimes = default(int);
    [global::ProtoBuf.ProtoMember(32, IsRequired = false, Name=@"exchangeGameMoneyTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int exchangeGameMoneyTimes
    {
      get { return _exchangeGameMoneyTimes; }
      set { _exchangeGameMoneyTimes = value; }
    }
    private int _vip = default(int);
    [global::ProtoBuf.ProtoMember(33, IsRequired = false, Name=@"vip", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int vip
    {
      get { return _vip; }
      set { _vip = value; }
    }
    private int _gatherFriendFollowerWorkTimes = default(int);
    [global::ProtoBuf.ProtoMember(34, IsRequired = false, Name=@"gatherFriendFollowerWorkTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gatherFriendFollowerWorkTimes
    {
      get { return _gatherFriendFollowerWorkTimes; }
      set { _gatherFriendFollowerWorkTimes = value; }
    }
    private int _dailyTaskStep = default(int);
    [global::ProtoBuf.ProtoMember(35, IsRequired = false, Name=@"dailyTaskStep", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dailyTaskStep
    {
      get { return _dailyTaskStep; }
      set { _dailyTaskStep = value; }
    }
    /// <summary>
    /// combatTimes (36) and friendCombatTimes (25) share the element type CombatTimes but are
    /// separate lists with separate field numbers.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CombatTimes> _combatTimes = new global::System.Collections.Generic.List<CombatTimes>();
    [global::ProtoBuf.ProtoMember(36, Name=@"combatTimes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CombatTimes> combatTimes
    {
      get { return _combatTimes; }
    }
  
    /// <summary>
    /// skillStone is the highest field, 37. A new member needs a number not used above, since
    /// reusing one would make older peers misread the data.
    /// </summary>
    private int _skillStone = default(int);
    [global::ProtoBuf.ProtoMember(37, IsRequired = false, Name=@"skillStone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillStone
    {
      get { return _skillStone; }
      set { _skillStone = value; }
    }
  }

  /// <summary>
  /// Every member is optional, so an AvatarGuild with a null guild and zero counters serializes to
  /// an empty body. As a non-null avatarGuild in AvatarData it is still sent as field 28 with
  /// length 0, as the bytes E2 01 00.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AvatarGuild")]
  public class AvatarGuild
  {
    /// <summary>
    /// guild defaults to null and is not written while it is null, so a decoded AvatarGuild may
    /// have counters but no guild.
    /// </summary>
    private Guild _guild = default(Guild);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Guild guild
    {
      get { return _guild; }
      set { _guild = value; }
    }
    private int _authorityID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"authorityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int authorityID
    {
      get { return _authorityID; }
      set { _authorityID = value; }
    }
    private int _contribution = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int contribution
    {
      get { return _contribution; }
      set { _contribution = value; }
    }
    /// <summary>
    /// totalContribution is a ZigZag long while contribution (3) is a TwosComplement int. The two
    /// differ in width and encoding, and nothing here keeps one in step with the other.
    /// </summary>
    private long _totalContribution = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"totalContribution", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long totalContribution
    {
      get { return _totalContribution; }
      set { _totalContribution = value; }
    }
    private int _challengeBossTimes = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"challengeBossTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int challengeBossTimes
    {
      get { return _challengeBossTimes; }
      set { _challengeBossTimes = value; }
    }
    private int _bossRewardID = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bossRewardID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bossRewardID
    {
      get { return _bossRewardID; }
      set { _bossRewardID = value; }
    }
    private int _contributionItemCount = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"contributionItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int contributionItemCount
    {
      get { return _contributionItemCount; }
      set { _contributionItemCount = value; }
    }
  }

  /// <summary>
  /// This message holds three optional ints. A level-up that leaves experience at 0 sends only
  /// level and hp; for example, level 2 and hp 50 encode as 08 02 18 32.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AvatarLevelup")]
  public class AvatarLevelup
  {
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _experience = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"experience", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int experience
    {
      get { return _experience; }
      set { _experience = value; }
    }
    private int _hp = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int hp
    {
      get { return _hp; }
      set { _hp = value; }
    }
  }

  /// <summary>
  /// The six optional ints come in two groups of three: the proficient values at 1 to 3 and the
  /// base values at 4 to 6. The class stores both groups and derives neither from the other.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AvatarProperty")]
  public class AvatarProperty
  {
    private int _heavyWeaponProficient = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"heavyWeaponProficient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int heavyWeaponProficient
    {
      get { return _heavyWeaponProficient; }
      set { _heavyWeaponProficient = value; }
    }
    private int _lightWeaponProficient = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"lightWeaponProficient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int lightWeaponProficient
    {
      get { return _lightWeaponProficient; }
      set { _lightWeaponProficient = value; }
    }
    private int _remoteWeaponProficient = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remoteWeaponProficient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int remoteWeaponProficient
    {
      get { return _remoteWeaponProficient; }
      set { _remoteWeaponProficient = value; }
    }
    private int _baseHeavyWeaponProficient = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"baseHeavyWeaponProficient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int baseHeavyWeaponProficient
    {
      get { return _baseHeavyWeaponProficient; }
      set { _baseHeavyWeaponProficient = value; }
    }
    private int _baseLightWeaponProficient = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"baseLightWeaponProficient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int baseLightWeaponProficient
    {
      get { return _baseLightWeaponProficient; }
      set { _baseLightWeaponProficient = value; }
    }
    private int _baseRemoteWeaponProficient = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"baseRemoteWeaponProficient", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int baseRemoteWeaponProficient
    {
      get { return _baseRemoteWeaponProficient; }
      set { _baseRemoteWeaponProficient = value; }
    }
  }

  /// <summary>
  /// With all three members at 0 the element is an empty sub-message, but it still takes a slot in
  /// AvatarData.avatarState and is written as 72 00, since (14 &lt;&lt; 3) | 2 = 0x72.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AvatarState")]
  public class AvatarState
  {
    private int _stateID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"stateID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stateID
    {
      get { return _stateID; }
      set { _stateID = value; }
    }
    private int _stateType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"stateType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int stateType
    {
      get { return _stateType; }
      set { _stateType = value; }
    }
    /// <summary>
    /// remainingEffect uses ZigZag, so a value of -1 costs one byte on the wire instead of ten.
    /// </summary>
    private long _remainingEffect = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"remainingEffect", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long remainingEffect
    {
      get { return _remainingEffect; }
      set { _remainingEffect = value; }
    }
  }

  /// <summary>
  /// This is an id and value pair. Since AvatarData carries these as a list, nothing here prevents
  /// two entries with the same id, and the list keeps both in their received order.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"AvatarStatistics")]
  public class AvatarStatistics
  {
    private int _id = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int id
    {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// Inside the setter, value is the contextual keyword for the incoming argument, so assigning
    /// it to _value is unaffected by the property sharing that name.
    /// </summary>
    private int _value = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int value
    {
      get { return _value; }
      set { _value = value; }
    }
  }

  /// <summary>
  /// The three members are optional ints, with zeros omitted. A setting with currency 2, threshold
  /// 100 and bonus 10 encodes as 08 02 10 64 18 0A.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"BonusSetting")]
  public class BonusSetting
  {
    private int _currencyType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currencyType
    {
      get { return _currencyType; }
      set { _currencyType = value; }
    }
    private int _thresholdCount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"thresholdCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int thresholdCount
    {
      get { return _thresholdCount; }
      set { _thresholdCount = value; }
    }
    private int _bonus = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bonus
    {
      get { return _bonus; }
      set { _bonus = value; }
    }
  }

  #endregion
}
