/*
 * Defines message contracts for the protobuf-net serializer. Each class is a plain holder whose
 * public properties map to numbered protobuf fields, with no logic of its own. Most classes form a
 * request/response pair: the request carries input values and an int callback, and the response
 * carries an int result and the callback. Optional members have DefaultValue attributes that match
 * their starting values, so a member left at zero, false, "" or null is not written, and the
 * reader keeps that same starting value. Required members are written every time, and list members
 * are get-only lists that the serializer fills in place.
 */
namespace com.weldanix.corgi.protocol {

  /// <summary>
  /// A message with no request/response partner and twelve optional fields, tagged 1 to 12. Every
  /// member defaults to zero or false, so a new instance serializes to zero bytes, and only members
  /// set to other values appear in the output. Each tag up to 15 fits in a one-byte key ((tag
  /// &lt;&lt; 3) | wire type is below 128), so every field here costs one key byte plus its value.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"TournamentResult")]
  public class TournamentResult {
    public TournamentResult() {}
    
    /// <summary>
    /// This field has no initializer, but C# zero-initializes int fields, so it starts at the same
    /// 0 that its DefaultValue declares. That is the same as the fields below that write "=
    /// default(int)" explicitly.
    /// </summary>
    private int _tournamentID;
    /// <summary>
    /// TwosComplement writes the int as a plain varint. For example, 300 takes two bytes (AC 02). A
    /// negative value is sign-extended to 64 bits and always takes ten bytes, so negative amounts
    /// are legal but costly.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"tournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tournamentID {
      get { return _tournamentID; }
      set { _tournamentID = value; }
    }
    private int _gameMoneyWager;
    /// <summary>
    /// Only the tag number (2 here) and the format go on the wire, not the property name. Renaming
    /// the C# property leaves the encoding unchanged, but changing the number makes peers read the
    /// value into a different member or drop it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"gameMoneyWager", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gameMoneyWager {
      get { return _gameMoneyWager; }
      set { _gameMoneyWager = value; }
    }
    private int _realMoneyWager = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"realMoneyWager", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int realMoneyWager {
      get { return _realMoneyWager; }
      set { _realMoneyWager = value; }
    }
    /// <summary>
    /// Tags 4 and 5 hold the "Gotten" counterparts of the wager fields at tags 2 and 3. Each has
    /// its own number, so the four amounts are independent on the wire.
    /// </summary>
    private int _gameMoneyWagerGotten;
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"gameMoneyWagerGotten", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gameMoneyWagerGotten {
      get { return _gameMoneyWagerGotten; }
      set { _gameMoneyWagerGotten = value; }
    }
    private int _realMoneyWagerGotten = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(5, IsRequired = false, Name=@"realMoneyWagerGotten", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int realMoneyWagerGotten {
      get { return _realMoneyWagerGotten; }
      set { _realMoneyWagerGotten = value; }
    }
    private int _turn = default(int);
    /// <summary>
    /// Because 0 is never written, a receiver cannot tell an explicit turn of 0 from a missing
    /// field. The same holds for every optional int, bool, string and byte[] member in this
    /// document.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(6, IsRequired = false, Name=@"turn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int turn {
      get { return _turn; }
      set { _turn = value; }
    }
    private bool _hasGotten = default(bool);
    /// <summary>
    /// With DataFormat.Default a bool is a one-byte varint, 0 or 1. Since false is the declared
    /// default, only true is ever written under tag 7, and a reader that finds no tag 7 keeps
    /// false.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(7, IsRequired = false, Name=@"hasGotten", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool hasGotten {
      get { return _hasGotten; }
      set { _hasGotten = value; }
    }
    private long _time = default(long);
    /// <summary>
    /// Unlike the int members, time uses ZigZag, which maps n to (n &lt;&lt; 1) ^ (n &gt;&gt; 63).
    /// So 1 becomes 2, -1 becomes 1 and -2 becomes 3, which keeps small negative values to one
    /// byte. Both ends must use ZigZag for tag 8, because a plain varint reader would see a sent 1
    /// as 2.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(8, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time {
      get { return _time; }
      set { _time = value; }
    }
    private int _levelID = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(9, IsRequired = false, Name=@"levelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int levelID {
      get { return _levelID; }
      set { _levelID = value; }
    }
    private int _status = default(int);
    /// <summary>
    /// Like every optional int here, status accepts any value, including negatives, with no range
    /// check. Its meaning rests entirely on the code that reads it.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(10, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int status {
      get { return _status; }
      set { _status = value; }
    }
    private bool _isChampion = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(11, IsRequired = false, Name=@"isChampion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isChampion {
      get { return _isChampion; }
      set { _isChampion = value; }
    }
    private int _gameMoneyFromCombat = default(int);
    /// <summary>
    /// Tag 12 is the highest number in this class. Tags must stay unique within a class, because
    /// two members sharing one number would both claim the same wire field.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(12, IsRequired = false, Name=@"gameMoneyFromCombat", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gameMoneyFromCombat {
      get { return _gameMoneyFromCombat; }
      set { _gameMoneyFromCombat = value; }
    }
  }
  

  /// <summary>
  /// A request made of three optional scalars (callback, trainType, isSave) and a repeated list of
  /// DeltaValue entries at tag 4.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"TrainPlayerPropertyReq")]
  public class TrainPlayerPropertyReq {
    public TrainPlayerPropertyReq() {}
    
    /// <summary>
    /// Readonly and created with the object, so deltaValues is never null. There is no setter, so
    /// on read the serializer adds the decoded items to this same list. Deserializing into an
    /// instance that already holds items therefore appends to them rather than replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.DeltaValue> _deltaValues = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.DeltaValue>();
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _trainType = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"trainType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int trainType {
      get { return _trainType; }
      set { _trainType = value; }
    }
    private bool _isSave = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"isSave", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isSave {
      get { return _isSave; }
      set { _isSave = value; }
    }
    /// <summary>
    /// A repeated member with no IsRequired or DefaultValue. An empty list writes nothing at all.
    /// Each element is written as its own tag-4 entry in list order, which is the order a reader
    /// gets them back.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(4, Name=@"deltaValues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.DeltaValue> deltaValues {
      get { return _deltaValues; }
    }
  }
  
  /// <summary>
  /// Holds callback at tag 1 and result at tag 2. Several other responses in this document put
  /// result at tag 1 instead, so each class's numbers must be taken from its own attributes rather
  /// than copied from a neighbour.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"TrainPlayerPropertyRes")]
  public class TrainPlayerPropertyRes {
    public TrainPlayerPropertyRes() {}
    
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _result = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
  }
  

  /// <summary>
  /// Unlike most classes here, this has two required members and no callback or result. Its action
  /// entries repeat under tag 3.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"TurnRecord")]
  public class TurnRecord {
    public TurnRecord() {}
    
    /// <summary>
    /// Same get-only pattern as deltaValues. The list is never null, the serializer appends decoded
    /// entries to it, and an empty list writes no tag-3 field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.ActionRecord> _actionRecords = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.ActionRecord>();
    private int _turnType;
    /// <summary>
    /// IsRequired = true with no DefaultValue, so turnType is written even when it is 0. For
    /// example, turnType 0 encodes as 08 00 instead of being left out.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"turnType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int turnType {
      get { return _turnType; }
      set { _turnType = value; }
    }
    private int _avatarIndex;
    /// <summary>
    /// Also required, so avatarIndex 0 still produces its tag-2 field (10 00). A reader can rely on
    /// seeing both tag 1 and tag 2 in every encoded record.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"avatarIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int avatarIndex {
      get { return _avatarIndex; }
      set { _avatarIndex = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(3, Name=@"actionRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.ActionRecord> actionRecords {
      get { return _actionRecords; }
    }
  }
  

  /// <summary>
  /// A request whose only payload besides callback is a byte array identifying a weapon.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UnequipWeaponReq")]
  public class UnequipWeaponReq {
    public UnequipWeaponReq() {}
    
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// No initializer, so the array starts null. That matches the DefaultValue(null) below, so a
    /// null array writes nothing and reads back as null.
    /// </summary>
    private byte[] _weaponGuid;
    /// <summary>
    /// Written as a length-delimited field: a varint byte count followed by the raw bytes, copied
    /// as-is with no text or number conversion.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"weaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] weaponGuid {
      get { return _weaponGuid; }
      set { _weaponGuid = value; }
    }
  }
  

  /// <summary>
  /// The response repeats weaponGuid at tag 3 next to result and callback. Here result is at tag 1
  /// and callback at tag 2, the reverse of some other responses.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UnequipWeaponRes")]
  public class UnequipWeaponRes {
    public UnequipWeaponRes() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// Same null-default handling as the request's weaponGuid. If the sender leaves this null, the
    /// tag-3 field is absent and the reader sees null.
    /// </summary>
    private byte[] _weaponGuid;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"weaponGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] weaponGuid {
      get { return _weaponGuid; }
      set { _weaponGuid = value; }
    }
  }
  

  /// <summary>
  /// A request carrying callback at tag 1 and a repeated AvatarStatistics list at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateAvatarStatisticsReq")]
  public class UpdateAvatarStatisticsReq {
    public UpdateAvatarStatisticsReq() {}
    
    /// <summary>
    /// Created once and never reassigned, so statistics is never null. Callers add entries to it
    /// rather than assigning a new list, because the property has no setter.
    /// </summary>
    private readonly global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.AvatarStatistics> _statistics = new global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.AvatarStatistics>();
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    [global::ProtoBuf.ProtoMemberAttribute(2, Name=@"statistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<global::com.weldanix.corgi.protocol.AvatarStatistics> statistics {
      get { return _statistics; }
    }
  }
  

  /// <summary>
  /// Response with result at tag 1 and callback at tag 2. Both are optional, so a result of 0 is
  /// not written and reads back as 0.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateAvatarStatisticsRes")]
  public class UpdateAvatarStatisticsRes {
    public UpdateAvatarStatisticsRes() {}
    
    private int _result = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  

  /// <summary>
  /// The message text is required at tag 1, while callback stays optional at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateChallengeMessageReq")]
  public class UpdateChallengeMessageReq {
    public UpdateChallengeMessageReq() {}
    
    /// <summary>
    /// Unlike the optional string members in this document, which start at "", this field has no
    /// initializer and starts null.
    /// </summary>
    private string _message;
    /// <summary>
    /// Because IsRequired is true and there is no DefaultValue, the serializer writes the string
    /// whenever it is set, even when it is "". It is written as a length-prefixed UTF-8 byte
    /// sequence.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message {
      get { return _message; }
      set { _message = value; }
    }
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  

  /// <summary>
  /// Response with result at tag 1 and callback at tag 2, both optional and defaulting to 0.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateChallengeMessageRes")]
  public class UpdateChallengeMessageRes {
    public UpdateChallengeMessageRes() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  

  /// <summary>
  /// A request with callback and step, both optional ints, tags 1 and 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateDailyTaskReq")]
  public class UpdateDailyTaskReq {
    public UpdateDailyTaskReq() {}
    
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// A step of 0 is never written, and no range is enforced here. Any int, negative or large,
    /// round-trips unchanged.
    /// </summary>
    private int _step;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"step", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int step {
      get { return _step; }
      set { _step = value; }
    }
  }
  

  /// <summary>
  /// Response with callback at tag 1 and result at tag 2, the reverse of the order in
  /// UpdateChallengeMessageRes.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateDailyTaskRes")]
  public class UpdateDailyTaskRes {
    public UpdateDailyTaskRes() {}
    
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _result = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
  }
  

  /// <summary>
  /// A request with a repeated list of long identifiers at tag 1 and callback at tag 2. No matching
  /// response class is defined in this document.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateFacebookFriendsReq")]
  public class UpdateFacebookFriendsReq {
    public UpdateFacebookFriendsReq() {}
    
    /// <summary>
    /// Get-only and never null. Duplicate values are kept as they are, because a List does not
    /// remove repeats, and they are all written.
    /// </summary>
    private readonly global::System.Collections.Generic.List<long> _friendUIDs = new global::System.Collections.Generic.List<long>();
    /// <summary>
    /// ZigZag applies to each element, and the list is not packed (no IsPacked), so every element
    /// carries its own key. For example, the single value 5 is written as 08 0A: key 0x08 for tag 1
    /// varint, then 5 zigzagged to 10.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, Name=@"friendUIDs", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    public global::System.Collections.Generic.List<long> friendUIDs {
      get { return _friendUIDs; }
    }
  
    /// <summary>
    /// Declared after the list but numbered 2. The serializer works by tag number, not by
    /// declaration order, so moving members around in the class does not change the encoding.
    /// </summary>
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  

  /// <summary>
  /// A request with a long identifier (tag 1), a token string (tag 2) and callback (tag 3), all
  /// optional.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateFacebookInfoReq")]
  public class UpdateFacebookInfoReq {
    public UpdateFacebookInfoReq() {}
    
    /// <summary>
    /// ZigZag long with default 0. An identifier of 0 is not sent and is indistinguishable from an
    /// absent one.
    /// </summary>
    private long _facebookID = default(long);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"facebookID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long facebookID {
      get { return _facebookID; }
      set { _facebookID = value; }
    }
    /// <summary>
    /// Starts at "" to match DefaultValue(""). An empty token is not written, and a reader that
    /// finds no tag 2 keeps "", never null. A null assigned here would also write nothing.
    /// </summary>
    private string _facebookToken = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"facebookToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string facebookToken {
      get { return _facebookToken; }
      set { _facebookToken = value; }
    }
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  

  /// <summary>
  /// Response with result at tag 1 and callback at tag 2, both optional with 0 defaults.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateFacebookInfoRes")]
  public class UpdateFacebookInfoRes {
    public UpdateFacebookInfoRes() {}
    
    private int _result = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  

  /// <summary>
  /// A request with four optional members: callback, questID, percentage and the finished flag.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateHelpQuestReq")]
  public class UpdateHelpQuestReq {
    public UpdateHelpQuestReq() {}
    
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _questID = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"questID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int questID {
      get { return _questID; }
      set { _questID = value; }
    }
    /// <summary>
    /// A plain int with no bounds check in this class. Values above 100 or below 0 are encoded and
    /// decoded like any other, and 0 is left off the wire.
    /// </summary>
    private int _percentage;
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"percentage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int percentage {
      get { return _percentage; }
      set { _percentage = value; }
    }
    /// <summary>
    /// Only true is written for tag 4. A reader that sees no tag 4 keeps false.
    /// </summary>
    private bool _finished = default(bool);
    [global::ProtoBuf.ProtoMemberAttribute(4, IsRequired = false, Name=@"finished", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool finished {
      get { return _finished; }
      set { _finished = value; }
    }
  }
  

  /// <summary>
  /// Response with result at tag 1 and callback at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateHelpQuestRes")]
  public class UpdateHelpQuestRes {
    public UpdateHelpQuestRes() {}
    
    private int _result = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  

  /// <summary>
  /// A request with callback (tag 1) and a name string (tag 2).
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateNameReq")]
  public class UpdateNameReq {
    public UpdateNameReq() {}
    
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// An empty name is not written, and a reader gets "" back. So clearing the name to "" and
    /// omitting it look the same on the wire.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name {
      get { return _name; }
      set { _name = value; }
    }
  }
  

  /// <summary>
  /// Response with callback at tag 1 and result at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateNameRes")]
  public class UpdateNameRes {
    public UpdateNameRes() {}
    
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
  }
  

  /// <summary>
  /// Tags here are 1 and 3, and no member uses tag 2. If a peer sends a field numbered 2, there is
  /// no member to receive it, and the serializer skips it because this class keeps no store for
  /// unknown fields.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdatePasswordReq")]
  public class UpdatePasswordReq {
    public UpdatePasswordReq() {}
    
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// Optional string defaulting to "". An empty value is not written and reads back as "".
    /// </summary>
    private string _newPassword = "";
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"newPassword", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string newPassword {
      get { return _newPassword; }
      set { _newPassword = value; }
    }
  }
  

  /// <summary>
  /// Response with callback at tag 1 and result at tag 2, both optional.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdatePasswordRes")]
  public class UpdatePasswordRes {
    public UpdatePasswordRes() {}
    
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _result = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
  }
  

  /// <summary>
  /// A request with callback and questID, both optional ints at tags 1 and 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateQuestNewFlagReq")]
  public class UpdateQuestNewFlagReq {
    public UpdateQuestNewFlagReq() {}
    
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// A questID of 0 is not sent, so a reader cannot tell it apart from a request that omitted the
    /// ID.
    /// </summary>
    private int _questID;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"questID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int questID {
      get { return _questID; }
      set { _questID = value; }
    }
  }
  

  /// <summary>
  /// Response with result at tag 1 and callback at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpdateQuestNewFlagRes")]
  public class UpdateQuestNewFlagRes {
    public UpdateQuestNewFlagRes() {}
    
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  

  /// <summary>
  /// A request with optional callback and a required byte-array guid.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpgradeEquipmentLevelReq")]
  public class UpgradeEquipmentLevelReq {
    public UpgradeEquipmentLevelReq() {}
    
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// No initializer, so guid starts null. Since it is required and has no DefaultValue, a set
    /// array, even an empty one, is written as a length-delimited tag-2 field.
    /// </summary>
    private byte[] _guid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] guid {
      get { return _guid; }
      set { _guid = value; }
    }
  }
  

  /// <summary>
  /// Response with callback at tag 1 and result at tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpgradeEquipmentLevelRes")]
  public class UpgradeEquipmentLevelRes {
    public UpgradeEquipmentLevelRes() {}
    
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
  }
  

  /// <summary>
  /// The same shape as UpgradeEquipmentLevelReq: optional callback at tag 1 and required guid at
  /// tag 2.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpgradeEquipmentQualityReq")]
  public class UpgradeEquipmentQualityReq {
    public UpgradeEquipmentQualityReq() {}
    
    private int _callback;
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// Starts null, like the guid in UpgradeEquipmentLevelReq. Its byte contents are written as
    /// they are, with no conversion.
    /// </summary>
    private byte[] _guid;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] guid {
      get { return _guid; }
      set { _guid = value; }
    }
  }
  

  /// <summary>
  /// Response with callback at tag 1 and result at tag 2, both 0 by default and then not written.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpgradeEquipmentQualityRes")]
  public class UpgradeEquipmentQualityRes {
    public UpgradeEquipmentQualityRes() {}
    
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _result;
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result {
      get { return _result; }
      set { _result = value; }
    }
  }
  

  /// <summary>
  /// The request's two payload members are required and its callback is optional at tag 3. No
  /// matching response class appears in this document.
  /// </summary>
  [global::ProtoBuf.ProtoContractAttribute(Name = @"UpgradeSkillReq")]
  public class UpgradeSkillReq {
    public UpgradeSkillReq() {}
    
    private int _skillID;
    /// <summary>
    /// Required, so skillID 0 is still written as 08 00.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(1, IsRequired = true, Name=@"skillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillID {
      get { return _skillID; }
      set { _skillID = value; }
    }
    private bool _isVipLevelUp;
    /// <summary>
    /// Required bool, so false is written too. Together with skillID 0, the message starts with the
    /// bytes 08 00 10 00, where 0x10 is the key for tag 2 varint.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(2, IsRequired = true, Name=@"isVipLevelUp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isVipLevelUp {
      get { return _isVipLevelUp; }
      set { _isVipLevelUp = value; }
    }
    private int _callback;
    /// <summary>
    /// Optional unlike the two fields above. A callback of 0 adds no bytes, so the shortest valid
    /// encoding of this request is the four bytes of tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoMemberAttribute(3, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  
}
