/*
 * Defines a protobuf-net response of three optional ints, each omitted when 0: callback at tag 1,
 * result at tag 2 and coinBonus at tag 3.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CollectFollowerCoinBonusRes")]
  public class CollectFollowerCoinBonusRes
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
    private int _coinBonus = default(int);
    /// <summary>
    /// As a varint, coinBonus costs one byte up to 127 and two bytes from 128 to 16383. A negative
    /// bonus takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"coinBonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int coinBonus
    {
      get { return _coinBonus; }
      set { _coinBonus = value; }
    }
  }
}
