/*
 * Declares a protobuf-net request carrying an optional callback int, a content string and a guid
 * byte array at tags 1 to 3.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddCombatMessageContentReq")]
  public class AddCombatMessageContentReq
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
    /// content starts as an empty string, matching DefaultValue(""). Empty content is therefore not
    /// written, and a missing field reads back as empty.
    /// </summary>
    private string _content = "";
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    /// <summary>
    /// guid is raw bytes whose layout this code does not define. It stays null when the field is
    /// absent, so readers must allow for null.
    /// </summary>
    private byte[] _guid = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] guid
    {
      get { return _guid; }
      set { _guid = value; }
    }
  }
}
