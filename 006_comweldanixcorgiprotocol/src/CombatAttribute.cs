/*
 * Bundles seventeen optional int stats into one protobuf-net message, tagged 1 through 17 in
 * declaration order. Every member uses TwosComplement varints with a DefaultValue of 0. Only
 * non-zero stats are written, and absent ones read back as 0. The type holds no logic: nothing
 * here keeps MaxHP or OriginalHP in any relation to HP, and no value is clamped.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CombatAttribute")]
  public class CombatAttribute
  {
    /// <summary>
    /// A stat of 0 looks the same on the wire as an unset one, so this contract gives a reader no
    /// way to tell them apart.
    /// </summary>
    private int _HP = default(int);
    /// <summary>
    /// The key byte for tag 1 as a varint is 0x08. An HP of 150 then takes two value bytes, so the
    /// field costs three bytes in all.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"HP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int HP
    {
      get { return _HP; }
      set { _HP = value; }
    }
    private int _AP = default(int);
    /// <summary>
    /// Negative values are not rejected. Under TwosComplement, -1 is sign-extended and costs ten
    /// bytes plus the key.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"AP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AP
    {
      get { return _AP; }
      set { _AP = value; }
    }
    private int _DgR = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"DgR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int DgR
    {
      get { return _DgR; }
      set { _DgR = value; }
    }
    private int _AS = default(int);
    /// <summary>
    /// Properties are plain get/set with no validation, so any int, including int.MinValue,
    /// round-trips unchanged.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"AS", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int AS
    {
      get { return _AS; }
      set { _AS = value; }
    }
    private int _CHR = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"CHR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CHR
    {
      get { return _CHR; }
      set { _CHR = value; }
    }
    private int _DfR = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"DfR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int DfR
    {
      get { return _DfR; }
      set { _DfR = value; }
    }
    private int _MAR = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"MAR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int MAR
    {
      get { return _MAR; }
      set { _MAR = value; }
    }
    private int _PR = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"PR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int PR
    {
      get { return _PR; }
      set { _PR = value; }
    }
    private int _RR = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"RR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int RR
    {
      get { return _RR; }
      set { _RR = value; }
    }
    private int _CR = default(int);
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"CR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int CR
    {
      get { return _CR; }
      set { _CR = value; }
    }
    private int _DrWR = default(int);
    /// <summary>
    /// Every member shares the varint wire type. Renumbering one, for example swapping tags 11 and
    /// 13, would load existing payloads into the wrong stats without any error.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"DrWR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int DrWR
    {
      get { return _DrWR; }
      set { _DrWR = value; }
    }
    private int _TWR = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"TWR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int TWR
    {
      get { return _TWR; }
      set { _TWR = value; }
    }
    private int _DsWR = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"DsWR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int DsWR
    {
      get { return _DsWR; }
      set { _DsWR = value; }
    }
    private int _USR = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"USR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int USR
    {
      get { return _USR; }
      set { _USR = value; }
    }
    private int _UIR = default(int);
    /// <summary>
    /// Tags 1 to 15 fit the field key in one byte, since (15 &lt;&lt; 3) | 0 is 120, below 128.
    /// </summary>
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"UIR", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int UIR
    {
      get { return _UIR; }
      set { _UIR = value; }
    }
    private int _MaxHP = default(int);
    /// <summary>
    /// From tag 16 the key needs two bytes, since (16 &lt;&lt; 3) | 0 is 128. MaxHP and OriginalHP
    /// therefore each cost one extra byte when non-zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"MaxHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int MaxHP
    {
      get { return _MaxHP; }
      set { _MaxHP = value; }
    }
    private int _OriginalHP = default(int);
    /// <summary>
    /// OriginalHP is a separate member from MaxHP and HP. The serializer carries each one as sent
    /// and derives none from another.
    /// </summary>
    [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"OriginalHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int OriginalHP
    {
      get { return _OriginalHP; }
      set { _OriginalHP = value; }
    }
  }
}
