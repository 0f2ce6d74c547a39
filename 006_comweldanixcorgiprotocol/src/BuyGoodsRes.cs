/*
 * Holds a protobuf-net response with four optional int members and a repeated list of GoodsItem
 * messages at tag 5. The ints follow the skip-when-default rule. The list is get-only, so on read
 * the serializer fills the instance's own list.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"BuyGoodsRes")]
  public class BuyGoodsRes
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
    private int _currencyType = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currencyType
    {
      get { return _currencyType; }
      set { _currencyType = value; }
    }
    private int _moneyDelta = default(int);
    /// <summary>
    /// Under TwosComplement a negative delta such as -50 costs ten bytes on the wire, while +50
    /// costs one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"moneyDelta", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int moneyDelta
    {
      get { return _moneyDelta; }
      set { _moneyDelta = value; }
    }
    /// <summary>
    /// The list is created with the object and cannot be replaced from outside. An empty list
    /// writes nothing, and each element is written as its own tagged, length-delimited entry.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GoodsItem> _Goodsitem = new global::System.Collections.Generic.List<GoodsItem>();
    [global::ProtoBuf.ProtoMember(5, Name=@"Goodsitem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GoodsItem> Goodsitem
    {
      get { return _Goodsitem; }
    }
  }
}
