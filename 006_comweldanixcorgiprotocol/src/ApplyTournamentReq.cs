/*
 * Defines a protobuf-net message with five optional members, which the serializer reads and writes
 * through the public properties. Each member's DefaultValue equals its CLR default, so a value of
 * 0 or false is left off the wire. A missing field reads back as 0 or false.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ApplyTournamentReq")]
  public class ApplyTournamentReq
  {
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _levelID = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"levelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int levelID
    {
      get { return _levelID; }
      set { _levelID = value; }
    }
    private int _gameMoneyWager = default(int);
    /// <summary>
    /// TwosComplement writes a plain varint, so a wager of 300 takes two bytes. A negative value is
    /// sign-extended and takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"gameMoneyWager", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int gameMoneyWager
    {
      get { return _gameMoneyWager; }
      set { _gameMoneyWager = value; }
    }
    private int _realMoneyWager = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"realMoneyWager", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int realMoneyWager
    {
      get { return _realMoneyWager; }
      set { _realMoneyWager = value; }
    }
    private bool _buffOpen = default(bool);
    /// <summary>
    /// The bool is written as a one-byte varint, and only when it is true; false matches the
    /// default and sends nothing.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"buffOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(default(bool))]
    public bool buffOpen
    {
      get { return _buffOpen; }
      set { _buffOpen = value; }
    }
  }
}
