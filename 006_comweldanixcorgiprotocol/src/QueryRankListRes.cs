/*
 * Carries a rank-list reply: callback, result, a repeated RankUnit list and a type number.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"QueryRankListRes")]
  public class QueryRankListRes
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
    /// <summary>
    /// RankUnit entries keep the order they had in the bytes. Nothing in this class sorts them, so
    /// the list order is whatever the sender used.
    /// </summary>
    private readonly global::System.Collections.Generic.List<RankUnit> _rankUnit = new global::System.Collections.Generic.List<RankUnit>();
    [global::ProtoBuf.ProtoMember(3, Name=@"rankUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RankUnit> rankUnit
    {
      get { return _rankUnit; }
    }
    /// <summary>
    /// type is field 4 here but field 2 in the request. Numbers need not match between different
    /// messages, only between the two ends of the same message.
    /// </summary>
    private int _type = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int type
    {
      get { return _type; }
      set { _type = value; }
    }
  }
}
