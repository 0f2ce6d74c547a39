/*
 * Holds four optional int members of a protobuf-net message, numbered 1 to 4 on the wire. Those
 * numbers, not the order of the properties, define the format. Changing or reusing one makes
 * existing payloads decode into the wrong member.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"BuyGoodsReq")]
  public class BuyGoodsReq
  {
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _goodsID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"goodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goodsID
    {
      get { return _goodsID; }
      set { _goodsID = value; }
    }
    private int _goodsCount = default(int);
    /// <summary>
    /// Any member whose value is 0 is skipped when writing, so a reader cannot tell an explicit
    /// count of 0 from an absent one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"goodsCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goodsCount
    {
      get { return _goodsCount; }
      set { _goodsCount = value; }
    }
    private int _goodsPrice = default(int);
    /// <summary>
    /// goodsPrice is carried exactly as set; nothing here relates it to goodsCount.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"goodsPrice", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goodsPrice
    {
      get { return _goodsPrice; }
      set { _goodsPrice = value; }
    }
  }
}
