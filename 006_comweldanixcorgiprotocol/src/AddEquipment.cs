/*
 * Carries a long time value and a list of Equipment sub-messages as a protobuf-net message.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddEquipment")]
  public class AddEquipment
  {
    /// <summary>
    /// time uses ZigZag, the sint64 encoding, so small negative values stay compact. A value of 0
    /// is left off the wire.
    /// </summary>
    private long _time = default(long);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long time
    {
      get { return _time; }
      set { _time = value; }
    }
    /// <summary>
    /// The list is never null. Received Equipment items are appended to it, and each is written
    /// under its own tag 2.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Equipment> _equipment = new global::System.Collections.Generic.List<Equipment>();
    [global::ProtoBuf.ProtoMember(2, Name=@"equipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Equipment> equipment
    {
      get { return _equipment; }
    }
  }
}
