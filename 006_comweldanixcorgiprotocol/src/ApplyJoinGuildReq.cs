/*
 * Declares a protobuf-net request with optional int fields callback at tag 1 and guildID at tag 2.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ApplyJoinGuildReq")]
  public class ApplyJoinGuildReq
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
    /// guildID is dropped on the wire when it is 0, so 0 cannot be sent as a distinct guild value.
    /// </summary>
    private int _guildID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildID
    {
      get { return _guildID; }
      set { _guildID = value; }
    }
  }
}
