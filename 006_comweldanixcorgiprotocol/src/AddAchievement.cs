/*
 * Carries int achievement values as repeated tag 1 in a protobuf-net message. The getter-only list
 * is never null and is filled in place on deserialization.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddAchievement")]
  public class AddAchievement
  {
    private readonly global::System.Collections.Generic.List<int> _achievement = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(1, Name=@"achievement", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> achievement
    {
      get { return _achievement; }
    }
  }
}
