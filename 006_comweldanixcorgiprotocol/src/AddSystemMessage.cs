/*
 * Wraps a list of SystemMessage sub-messages under tag 2, the message's only tag. Anything
 * received as tag 1 maps to no property here.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddSystemMessage")]
  public class AddSystemMessage
  {
    private readonly global::System.Collections.Generic.List<SystemMessage> _systemMessage = new global::System.Collections.Generic.List<SystemMessage>();
    [global::ProtoBuf.ProtoMember(2, Name=@"systemMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SystemMessage> systemMessage
    {
      get { return _systemMessage; }
    }
  }
}
