/*
 * Declares a protobuf-net request with an optional callback int at tag 1 and an accountName string
 * at tag 2.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddFriendReq")]
  public class AddFriendReq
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
    /// accountName starts empty, matching its DefaultValue. An empty name is therefore not written,
    /// and a missing one reads back as empty rather than null.
    /// </summary>
    private string _accountName = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accountName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string accountName
    {
      get { return _accountName; }
      set { _accountName = value; }
    }
  }
}
