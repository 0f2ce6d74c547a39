/*
 * Declares a protobuf-net request whose only content is an optional callback int at tag 1. With
 * callback at 0 the message serializes to zero bytes.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddFollowerSlotReq")]
  public class AddFollowerSlotReq
  {
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
  }
}
