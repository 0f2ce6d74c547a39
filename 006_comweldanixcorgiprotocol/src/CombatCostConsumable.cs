/*
 * Defines a protobuf-net message of two required ints: consumableID at tag 1 and count at tag 2.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"CombatCostConsumable")]
  public class CombatCostConsumable
  {
    private int _consumableID;
    /// <summary>
    /// IsRequired makes protobuf-net write the field even when it is 0, unlike the optional members
    /// elsewhere.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"consumableID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int consumableID
    {
      get { return _consumableID; }
      set { _consumableID = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
  }
}
