/*
 * Holds the guild data exchanged as protobuf-net messages. Guild is the full record: scalar stats,
 * boss fields, a declaration text, and two repeated lists, one of GuildUnit members and one of
 * GuildApplicantUnit applicants, each of which wraps a MiniSocialUnit. GuildCombat carries a
 * subset of the same stats and boss fields. GuildRankUnit carries a level, name and contribution
 * total for one ranking row, and GuildUnit carries a member's authority ID and contribution.
 * Similar fields share names across these types but not tag numbers, so each type's tags must be
 * read on their own.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"Guild")]
  public class Guild
  {
    /// <summary>
    /// Public parameterless constructor through which protobuf-net can create a Guild before
    /// reading fields into it.
    /// </summary>
    public Guild() {}
    
    private int _guildID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildID
    {
      get { return _guildID; }
      set { _guildID = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    /// <summary>
    /// Timestamps and totals here are longs in ZigZag form. A value such as -3 encodes as 5 and
    /// takes one byte, where TwosComplement would need ten.
    /// </summary>
    private long _createTime = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"createTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long createTime
    {
      get { return _createTime; }
      set { _createTime = value; }
    }
    private int _presidentID = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"presidentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int presidentID
    {
      get { return _presidentID; }
      set { _presidentID = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _contribution = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int contribution
    {
      get { return _contribution; }
      set { _contribution = value; }
    }
    /// <summary>
    /// contribution is an int at tag 6, while totalContribution is a long at tag 7; values above
    /// 2147483647 fit only the latter.
    /// </summary>
    private long _totalContribution = default(long);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"totalContribution", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long totalContribution
    {
      get { return _totalContribution; }
      set { _totalContribution = value; }
    }
    /// <summary>
    /// members is declared here but uses tag 13, after the scalar tags 8 to 12. protobuf-net
    /// identifies fields by tag, so a member's place in the class does not change the format.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.weldanix.corgi.protocol.GuildUnit> _members = new global::System.Collections.Generic.List<com.weldanix.corgi.protocol.GuildUnit>();
    /// <summary>
    /// Each GuildUnit is written as one length-delimited field 13 entry. The getter-only list
    /// receives appended entries while reading, so reusing a Guild for a second read adds members
    /// to those already present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(13, Name = @"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.weldanix.corgi.protocol.GuildUnit> members
    {
      get { return _members; }
    }
  
    /// <summary>
    /// guildItemCount takes tag 8, continuing the scalar sequence from totalContribution at 7 even
    /// though the members list sits between them.
    /// </summary>
    private int _guildItemCount = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guildItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildItemCount
    {
      get { return _guildItemCount; }
      set { _guildItemCount = value; }
    }
    /// <summary>
    /// Applicants follow the same pattern as members, at tag 14: a readonly list that starts empty,
    /// is never null and gains entries as the reader meets field 14.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.weldanix.corgi.protocol.GuildApplicantUnit> _applicants = new global::System.Collections.Generic.List<com.weldanix.corgi.protocol.GuildApplicantUnit>();
    [global::ProtoBuf.ProtoMember(14, Name = @"applicants", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.weldanix.corgi.protocol.GuildApplicantUnit> applicants
    {
      get { return _applicants; }
    }
  
    private int _bossID = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"bossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bossID
    {
      get { return _bossID; }
      set { _bossID = value; }
    }
    /// <summary>
    /// bossHP and bossBornTime are ZigZag longs, so a negative value such as -1 costs one byte. A
    /// value of 0 is left out, like every other default.
    /// </summary>
    private long _bossHP = default(long);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"bossHP", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long bossHP
    {
      get { return _bossHP; }
      set { _bossHP = value; }
    }
    private long _bossBornTime = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"bossBornTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long bossBornTime
    {
      get { return _bossBornTime; }
      set { _bossBornTime = value; }
    }
    /// <summary>
    /// rank uses tag 15, the highest in Guild, yet sits before declaration at tag 12. Tags 1 to 15
    /// all fit a one-byte field key; for example, rank's key is (15 &lt;&lt; 3) | 0 = 120.
    /// </summary>
    private int _rank = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int rank
    {
      get { return _rank; }
      set { _rank = value; }
    }
    /// <summary>
    /// declaration is a string at tag 12; an empty declaration is not written, and a missing one
    /// reads back as "".
    /// </summary>
    private string _declaration = "";
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string declaration
    {
      get { return _declaration; }
      set { _declaration = value; }
    }
  }
  
  /// <summary>
  /// Pairs a MiniSocialUnit with a long time value for one guild applicant.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GuildApplicantUnit")]
  public class GuildApplicantUnit
  {
    /// <summary>
    /// The nested MiniSocialUnit starts as null. With DefaultValue(null) a null reference is not
    /// written, and a reader that sees no field 1 leaves it null, so code reading it needs a null
    /// check.
    /// </summary>
    private com.weldanix.corgi.protocol.MiniSocialUnit _miniSocialUnit = default(com.weldanix.corgi.protocol.MiniSocialUnit);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"miniSocialUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.weldanix.corgi.protocol.MiniSocialUnit miniSocialUnit
    {
      get { return _miniSocialUnit; }
      set { _miniSocialUnit = value; }
    }
    private long _time = default(long);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
  }
  
  /// <summary>
  /// GuildCombat repeats Guild's fields from level through bossBornTime but numbers them 2 to 8
  /// instead of 5 to 11. Reading one type's bytes as the other would put values in the wrong
  /// fields; for example, Guild's level at tag 5 would land in GuildCombat.guildItemCount.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GuildCombat")]
  public class GuildCombat
  {
    private int _guildID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildID
    {
      get { return _guildID; }
      set { _guildID = value; }
    }
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private int _contribution = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int contribution
    {
      get { return _contribution; }
      set { _contribution = value; }
    }
    private long _totalContribution = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"totalContribution", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long totalContribution
    {
      get { return _totalContribution; }
      set { _totalContribution = value; }
    }
    private int _guildItemCount = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"guildItemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildItemCount
    {
      get { return _guildItemCount; }
      set { _guildItemCount = value; }
    }
    private int _bossID = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"bossID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bossID
    {
      get { return _bossID; }
      set { _bossID = value; }
    }
    private long _bossHP = default(long);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"bossHP", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long bossHP
    {
      get { return _bossHP; }
      set { _bossHP = value; }
    }
    private long _bossBornTime = default(long);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"bossBornTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long bossBornTime
    {
      get { return _bossBornTime; }
      set { _bossBornTime = value; }
    }
  }
  
  /// <summary>
  /// One ranking row: guild level, guild name and a long contribution total, all optional and
  /// defaulting to 0 or "".
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GuildRankUnit")]
  public class GuildRankUnit
  {
    private int _level = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int level
    {
      get { return _level; }
      set { _level = value; }
    }
    private string _guildName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
    private long _totalContribution = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalContribution", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long totalContribution
    {
      get { return _totalContribution; }
      set { _totalContribution = value; }
    }
  }
  
  /// <summary>
  /// One guild member: the member's MiniSocialUnit plus an authority ID and a long contribution
  /// total.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GuildUnit")]
  public class GuildUnit
  {
    /// <summary>
    /// Same null rules as GuildApplicantUnit.miniSocialUnit: null is not written, and the field
    /// stays null when field 1 is absent.
    /// </summary>
    private com.weldanix.corgi.protocol.MiniSocialUnit _miniSocialUnit = default(com.weldanix.corgi.protocol.MiniSocialUnit);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"miniSocialUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.weldanix.corgi.protocol.MiniSocialUnit miniSocialUnit
    {
      get { return _miniSocialUnit; }
      set { _miniSocialUnit = value; }
    }
    /// <summary>
    /// authorityID defaults to 0 and is left out when it is 0, so 0 and an unset value read back
    /// the same.
    /// </summary>
    private int _authorityID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"authorityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int authorityID
    {
      get { return _authorityID; }
      set { _authorityID = value; }
    }
    private long _totalContribution = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"totalContribution", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long totalContribution
    {
      get { return _totalContribution; }
      set { _totalContribution = value; }
    }
  }
  
}
