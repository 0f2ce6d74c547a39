/*
 * Wraps ChatMessage items as repeated tag 1 in a getter-only, never-null list. The layout is
 * identical to AddWorldChatMessage, so only the class the reader picks tells the two apart.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddGuildChatMessage")]
  public class AddGuildChatMessage
  {
    private readonly global::System.Collections.Generic.List<ChatMessage> _chatMessage = new global::System.Collections.Generic.List<ChatMessage>();
    [global::ProtoBuf.ProtoMember(1, Name=@"chatMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatMessage> chatMessage
    {
      get { return _chatMessage; }
    }
  }
}
