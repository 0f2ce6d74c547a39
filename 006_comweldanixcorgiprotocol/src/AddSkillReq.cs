/*
 * Declares a protobuf-net request with a weapon byte array, a required skillStoneID and an
 * optional callback, at tags 1 to 3.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddSkillReq")]
  public class AddSkillReq
  {
    /// <summary>
    /// weapon is opaque bytes. It stays null unless tag 1 is received.
    /// </summary>
    private byte[] _weapon = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"weapon", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] weapon
    {
      get { return _weapon; }
      set { _weapon = value; }
    }
    /// <summary>
    /// skillStoneID is required, so it is written even when it is 0. By contrast, weapon and
    /// callback are dropped at their defaults.
    /// </summary>
    private int _skillStoneID;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"skillStoneID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int skillStoneID
    {
      get { return _skillStoneID; }
      set { _skillStoneID = value; }
    }
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
  }
}
