/*
 * Wraps a list of CombatMessage sub-messages as repeated tag 1. The getter-only list is never
 * null, deserialization appends to it, and an empty list writes no bytes.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddCombatMessage")]
  public class AddCombatMessage
  {
    private readonly global::System.Collections.Generic.List<CombatMessage> _combatMessage = new global::System.Collections.Generic.List<CombatMessage>();
    [global::ProtoBuf.ProtoMember(1, Name=@"combatMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CombatMessage> combatMessage
    {
      get { return _combatMessage; }
    }
  }
}
