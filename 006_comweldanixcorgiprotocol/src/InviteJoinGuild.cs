/*
 * Defines the guild invite request and reply as protobuf-net messages. The request carries a
 * callback and the invited avatar's ID, and the reply carries the callback and an int result.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"InviteJoinGuildReq")]
  public class InviteJoinGuildReq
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
    /// invitedAvatarID is an optional int at tag 2. An ID of 0 is not written, so a request with no
    /// target and one targeting 0 look the same to the reader.
    /// </summary>
    private int _invitedAvatarID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"invitedAvatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int invitedAvatarID
    {
      get { return _invitedAvatarID; }
      set { _invitedAvatarID = value; }
    }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"InviteJoinGuildRes")]
  public class InviteJoinGuildRes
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
    /// result shares tag 2 with invitedAvatarID in the request; each type is read with its own
    /// contract, so the two do not collide.
    /// </summary>
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
  }
  
}
