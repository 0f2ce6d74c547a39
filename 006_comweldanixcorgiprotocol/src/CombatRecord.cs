/*
 * Carries one combat's rounds as a protobuf-net message whose single field, number 1, repeats a
 * RoundRecord sub-message per round, in list order.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CombatRecord")]
  public class CombatRecord
  {
    private readonly global::System.Collections.Generic.List<RoundRecord> _roundRecords = new global::System.Collections.Generic.List<RoundRecord>();
    [global::ProtoBuf.ProtoMember(1, Name=@"roundRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<RoundRecord> roundRecords
    {
      get { return _roundRecords; }
    }
  }
}
