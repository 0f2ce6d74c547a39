/*
 * Declares a protobuf-net message with callback and result ints and an optional Guild sub-message
 * at tags 1 to 3. Its name pairs it with ApplyJoinGuildReq.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ApplyJoinGuildRes")]
  public class ApplyJoinGuildRes
  {
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// A result of 0 equals its DefaultValue and is therefore not serialized.
    /// </summary>
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// guild defaults to null and is left null unless tag 3 arrives, so code reading this message
    /// must check it before dereferencing.
    /// </summary>
    private Guild _guild = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Guild guild
    {
      get { return _guild; }
      set { _guild = value; }
    }
  }
}
