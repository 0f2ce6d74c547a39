/*
 * Declares a protobuf-net message with result, commodityID, commodityCount, callback and a
 * transactionIdentifier string, all optional, at tags 1 to 5. Its name pairs it with
 * ApplePurchaseReq.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ApplePurchaseRes")]
  public class ApplePurchaseRes
  {
    /// <summary>
    /// result takes tag 1, which pushes the commodity fields one tag later than in
    /// ApplePurchaseReq.
    /// </summary>
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// commodityID and commodityCount sit at tags 2 and 3 here but at tags 1 and 2 in the request.
    /// For example, a request commodityID of 7 would decode as result 7 if read with this class.
    /// </summary>
    private int _commodityID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"commodityID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int commodityID
    {
      get { return _commodityID; }
      set { _commodityID = value; }
    }
    private int _commodityCount = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"commodityCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int commodityCount
    {
      get { return _commodityCount; }
      set { _commodityCount = value; }
    }
    /// <summary>
    /// callback is tag 4 in both this class and ApplePurchaseReq, so it is the one field whose tag
    /// matches across the pair.
    /// </summary>
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// transactionIdentifier starts as an empty string matching DefaultValue(""). An empty value is
    /// not written, and a missing one reads back as empty rather than null.
    /// </summary>
    private string _transactionIdentifier = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"transactionIdentifier", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string transactionIdentifier
    {
      get { return _transactionIdentifier; }
      set { _transactionIdentifier = value; }
    }
  }
}
