/*
 * Defines a protobuf-net chat request with three optional ints and one string, numbered 1 to 4.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ChatReq")]
  public class ChatReq
  {
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _accountID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int accountID
    {
      get { return _accountID; }
      set { _accountID = value; }
    }
    /// <summary>
    /// The string is written as UTF-8 length-delimited bytes only when non-empty. An empty or null
    /// content sends nothing, so the receiver sees an empty string.
    /// </summary>
    private string _content = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"content", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string content
    {
      get { return _content; }
      set { _content = value; }
    }
    private int _chatType = default(int);
    /// <summary>
    /// chatType follows content at tag 4. Any new members must use new tag numbers so that older
    /// decoders skip them as unknown fields.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"chatType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int chatType
    {
      get { return _chatType; }
      set { _chatType = value; }
    }
  }
}
