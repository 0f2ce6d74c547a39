/*
 * Carries the opponents reply: a result, a list of SocialUnit opponents, a callback and a long
 * cdTime.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"QueryOpponentsRes")]
  public class QueryOpponentsRes
  {
    /// <summary>
    /// result is IsRequired and has no DefaultValue, so it is written every time, even when 0,
    /// unlike callback here.
    /// </summary>
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private readonly global::System.Collections.Generic.List<SocialUnit> _opponent = new global::System.Collections.Generic.List<SocialUnit>();
    [global::ProtoBuf.ProtoMember(2, Name=@"opponent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SocialUnit> opponent
    {
      get { return _opponent; }
    }
    /// <summary>
    /// callback is field 3 in this reply rather than field 1, since only the number decides its
    /// place in the bytes.
    /// </summary>
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// ZigZag keeps small negatives short: -1 is written as the varint 1, one byte, where
    /// TwosComplement would need ten.
    /// </summary>
    private long _cdTime = default(long);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"cdTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long cdTime
    {
      get { return _cdTime; }
      set { _cdTime = value; }
    }
  }
}
