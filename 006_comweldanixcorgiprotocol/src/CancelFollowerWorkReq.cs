/*
 * Defines a protobuf-net request holding callback at tag 1 and workID at tag 2, both optional
 * ints.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CancelFollowerWorkReq")]
  public class CancelFollowerWorkReq
  {
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _workID = default(int);
    /// <summary>
    /// A workID of 0 is skipped on write, so on read it cannot be told apart from a request that
    /// never set it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"workID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int workID
    {
      get { return _workID; }
      set { _workID = value; }
    }
  }
}
