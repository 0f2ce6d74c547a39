/*
 * Describes a shop entry and its contents as protobuf-net messages. Goods holds scalar fields such
 * as price, discount and currency type, some text fields, and a repeated list of GoodsItem entries
 * at tag 9. Each GoodsItem pairs an item ID and count with a duration value and a duration type.
 * On the wire each field is found by its ProtoMember number, not by its property name or its place
 * in the class, so those numbers must stay fixed for peers to agree.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"Goods")]
  public class Goods
  {
    /// <summary>
    /// TwosComplement writes ints as plain varints: values 0 to 127 take one byte, while any
    /// negative value is sign-extended and takes ten bytes.
    /// </summary>
    private int _goodsID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"goodsID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int goodsID
    {
      get { return _goodsID; }
      set { _goodsID = value; }
    }
    /// <summary>
    /// Strings start as the empty string rather than null. DefaultValue("") keeps an empty name out
    /// of the stream, and a reader that sees no field 2 keeps the "" initializer.
    /// </summary>
    private string _name = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _icon = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"icon", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int icon
    {
      get { return _icon; }
      set { _icon = value; }
    }
    private int _currencyType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"currencyType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currencyType
    {
      get { return _currencyType; }
      set { _currencyType = value; }
    }
    private int _price = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"price", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int price
    {
      get { return _price; }
      set { _price = value; }
    }
    private int _discount = default(int);
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"discount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int discount
    {
      get { return _discount; }
      set { _discount = value; }
    }
    private int _promotionType = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"promotionType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int promotionType
    {
      get { return _promotionType; }
      set { _promotionType = value; }
    }
    private string _description = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"description", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string description
    {
      get { return _description; }
      set { _description = value; }
    }
    /// <summary>
    /// The list is created once and never replaced, so protobuf-net fills it by adding entries as
    /// it reads repeated field 9. Deserializing into an instance that already holds items appends
    /// to them instead of replacing them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<com.weldanix.corgi.protocol.GoodsItem> _goodsItem = new global::System.Collections.Generic.List<com.weldanix.corgi.protocol.GoodsItem>();
    /// <summary>
    /// No IsRequired or DefaultValue here: an empty list writes nothing, and each GoodsItem is
    /// written as its own length-delimited field 9 entry.
    /// </summary>
    [global::ProtoBuf.ProtoMember(9, Name=@"goodsItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<com.weldanix.corgi.protocol.GoodsItem> goodsItem
    {
      get { return _goodsItem; }
    }
  
    private string _productIdentifier = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"productIdentifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string productIdentifier
    {
      get { return _productIdentifier; }
      set { _productIdentifier = value; }
    }
  }
  
  /// <summary>
  /// One entry of a goods bundle; every field is optional and falls back to 0 when absent.
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name=@"GoodsItem")]
  public class GoodsItem
  {
    private int _itemID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int itemID
    {
      get { return _itemID; }
      set { _itemID = value; }
    }
    private int _count = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    /// <summary>
    /// durationTime is a long in ZigZag form, which maps signed values to small unsigned ones: 0
    /// becomes 0, -1 becomes 1 and 1 becomes 2, so small values of either sign stay short.
    /// </summary>
    private long _durationTime = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"durationTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long durationTime
    {
      get { return _durationTime; }
      set { _durationTime = value; }
    }
    private int _durationType = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"durationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int durationType
    {
      get { return _durationType; }
      set { _durationType = value; }
    }
  }
  
}
