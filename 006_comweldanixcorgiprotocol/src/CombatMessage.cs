/*
 * Records one combat entry as a protobuf-net message of sixteen optional members: ints, strings, a
 * bool, a ZigZag long and a byte array. Each member's DefaultValue matches its initializer.
 * protobuf-net writes only members that differ from it, and a reader gets the initial values back
 * for the rest. Nothing in the type links members together, so the tournament and follower members
 * are independent and may all be left unset.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CombatMessage")]
  public class CombatMessage
  {
    /// <summary>
    /// ZigZag encodes the long as (n &lt;&lt; 1) ^ (n &gt;&gt; 63). So 0 maps to 0 and is skipped,
    /// -1 maps to 1 and 1 maps to 2. Large positive values need one more bit than a plain varint,
    /// which can add a byte.
    /// </summary>
    private long _time = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// The array is null by default and not written while null. A non-null array is written as
    /// length-delimited bytes.
    /// </summary>
    private byte[] _guid = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] guid
    {
      get { return _guid; }
      set { _guid = value; }
    }
    private int _sponsorAvatarID = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"sponsorAvatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sponsorAvatarID
    {
      get { return _sponsorAvatarID; }
      set { _sponsorAvatarID = value; }
    }
    private string _sponsorAvatarName = "";
    /// <summary>
    /// An empty name is omitted, and so is null. A reader therefore cannot tell whether the sender
    /// set it to null or left it empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"sponsorAvatarName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string sponsorAvatarName
    {
      get { return _sponsorAvatarName; }
      set { _sponsorAvatarName = value; }
    }
    private int _opponentAvatarID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"opponentAvatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int opponentAvatarID
    {
      get { return _opponentAvatarID; }
      set { _opponentAvatarID = value; }
    }
    private string _opponentAvatarName = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"opponentAvatarName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string opponentAvatarName
    {
      get { return _opponentAvatarName; }
      set { _opponentAvatarName = value; }
    }
    private bool _isWinner = default(bool);
    /// <summary>
    /// isWinner is written only when true. A false result sends no bytes and reads back as false.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"isWinner", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool isWinner
    {
      get { return _isWinner; }
      set { _isWinner = value; }
    }
    private int _expGain = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"expGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int expGain
    {
      get { return _expGain; }
      set { _expGain = value; }
    }
    private int _moneyGain = default(int);
    /// <summary>
    /// These are TwosComplement varints: a gain of 1000 takes two bytes, and a negative gain takes
    /// ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"moneyGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int moneyGain
    {
      get { return _moneyGain; }
      set { _moneyGain = value; }
    }
    private int _combatType = default(int);
    /// <summary>
    /// combatType and messageType are plain ints, and no enum or range check is applied when they
    /// are set or decoded.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"combatType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int combatType
    {
      get { return _combatType; }
      set { _combatType = value; }
    }
    private int _messageType = default(int);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"messageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int messageType
    {
      get { return _messageType; }
      set { _messageType = value; }
    }
    private int _followerAvatarID = default(int);
    /// <summary>
    /// followerAvatarID and followerAvatarName are decoded independently, so one may be present
    /// without the other.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"followerAvatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int followerAvatarID
    {
      get { return _followerAvatarID; }
      set { _followerAvatarID = value; }
    }
    private string _followerAvatarName = "";
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"followerAvatarName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string followerAvatarName
    {
      get { return _followerAvatarName; }
      set { _followerAvatarName = value; }
    }
    private string _content = "";
    /// <summary>
    /// content sits at tag 14 and, like the other strings, travels as UTF-8 only when non-empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private int _tournamentTurn = default(int);
    /// <summary>
    /// Tag 15 is the last with a one-byte key. tournamentScore at tag 16 needs two key bytes, since
    /// 16 &lt;&lt; 3 is 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"tournamentTurn", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tournamentTurn
    {
      get { return _tournamentTurn; }
      set { _tournamentTurn = value; }
    }
    private int _tournamentScore = default(int);
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"tournamentScore", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tournamentScore
    {
      get { return _tournamentScore; }
      set { _tournamentScore = value; }
    }
  }
}
