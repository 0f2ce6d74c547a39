/*
 * Builds the player-info request by accountID, with an optional callback.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"QueryPlayerInfoReq")]
  public class QueryPlayerInfoReq
  {
    /// <summary>
    /// accountID is required, so it is written on every serialize, even when it is 0.
    /// </summary>
    private int _accountID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int accountID
    {
      get { return _accountID; }
      set { _accountID = value; }
    }
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
  }
}
