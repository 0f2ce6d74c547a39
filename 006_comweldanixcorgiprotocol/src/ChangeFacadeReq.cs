/*
 * Defines a protobuf-net request made of a callback int and a repeated list of int facade IDs.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ChangeFacadeReq")]
  public class ChangeFacadeReq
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
    /// The list is not packed, so each ID is written with its own tag-2 key. An empty list writes
    /// nothing, and duplicates are kept in order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _facadeID = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(2, Name=@"facadeID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> facadeID
    {
      get { return _facadeID; }
    }
  }
}
