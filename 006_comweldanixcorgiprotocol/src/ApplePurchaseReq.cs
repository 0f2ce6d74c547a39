/*
 * Declares a protobuf-net request with commodityID, commodityCount, a receipt byte array and a
 * callback, all optional, at tags 1 to 4.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ApplePurchaseReq")]
  public class ApplePurchaseReq
  {
    private int _commodityID = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"commodityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int commodityID
    {
      get { return _commodityID; }
      set { _commodityID = value; }
    }
    /// <summary>
    /// commodityCount defaults to 0 and is then not written. This class enforces no positive range.
    /// </summary>
    private int _commodityCount = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commodityCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int commodityCount
    {
      get { return _commodityCount; }
      set { _commodityCount = value; }
    }
    /// <summary>
    /// receipt is opaque bytes whose format is not defined here. It stays null when absent, so
    /// readers must handle null.
    /// </summary>
    private byte[] _receipt = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"receipt", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] receipt
    {
      get { return _receipt; }
      set { _receipt = value; }
    }
    /// <summary>
    /// callback is tag 4 here, unlike AddFriendReq or AddMoneyReq, where it is tag 1.
    /// </summary>
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
  }
}
