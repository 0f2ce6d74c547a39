/*
 * Describes a chat entry as a protobuf-net message of nine optional members: ints, strings, a
 * ZigZag long and a nested SocialUnit message. Strings default to an empty string and the nested
 * message to null. protobuf-net omits any member still at its default, so a sparsely filled
 * message stays small. On read, absent members keep the values set by the field initializers.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ChatMessage")]
  public class ChatMessage
  {
    private int _messageType = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"messageType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int messageType
    {
      get { return _messageType; }
      set { _messageType = value; }
    }
    /// <summary>
    /// An empty content is not written, and null is left off the wire as well, so both null and
    /// empty read back as an empty string.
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
    /// ZigZag maps small negatives to small varints: -1 encodes as 1 and 1 encodes as 2, one byte
    /// each. A negative TwosComplement value would take ten bytes instead.
    /// </summary>
    private long _time = default(long);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private int _senderAccountID = default(int);
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"senderAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int senderAccountID
    {
      get { return _senderAccountID; }
      set { _senderAccountID = value; }
    }
    /// <summary>
    /// This member is written as a length-delimited nested message only when it is not null. A
    /// reader sees null when the sender left it unset.
    /// </summary>
    private SocialUnit _senderSocialUnit = null;
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"senderSocialUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public SocialUnit senderSocialUnit
    {
      get { return _senderSocialUnit; }
      set { _senderSocialUnit = value; }
    }
    private int _receiverAccountID = default(int);
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"receiverAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int receiverAccountID
    {
      get { return _receiverAccountID; }
      set { _receiverAccountID = value; }
    }
    private int _guildID = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int guildID
    {
      get { return _guildID; }
      set { _guildID = value; }
    }
    /// <summary>
    /// guildName follows the same rule as content: empty and null are both sent as nothing.
    /// </summary>
    private string _guildName = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"guildName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string guildName
    {
      get { return _guildName; }
      set { _guildName = value; }
    }
  }
}
