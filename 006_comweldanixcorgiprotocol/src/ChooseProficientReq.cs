/*
 * Defines a protobuf-net request with proficientType at tag 1 and callback at tag 2, both optional
 * ints skipped when 0.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ChooseProficientReq")]
  public class ChooseProficientReq
  {
    private int _proficientType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"proficientType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int proficientType
    {
      get { return _proficientType; }
      set { _proficientType = value; }
    }
    private int _callback = default(int);
    /// <summary>
    /// Tag numbers, not declaration order, fix the wire layout. Here callback lives at tag 2 rather
    /// than tag 1 as in BuyPointReq.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
  }
}
