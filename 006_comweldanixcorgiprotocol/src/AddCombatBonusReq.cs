/*
 * Declares a protobuf-net request with three optional varint int fields, callback, bonus and
 * skillStone, at tags 1 to 3. Any of them left at 0 is not written.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"AddCombatBonusReq")]
  public class AddCombatBonusReq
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
    /// bonus and skillStone use TwosComplement, so a negative value still serializes but takes ten
    /// bytes on the wire. The code sets no range on either value.
    /// </summary>
    private int _bonus = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"bonus", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int bonus
    {
      get { return _bonus; }
      set { _bonus = value; }
    }
    private int _skillStone = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"skillStone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int skillStone
    {
      get { return _skillStone; }
      set { _skillStone = value; }
    }
  }
}
