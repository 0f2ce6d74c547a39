/*
 * Defines the request and reply pair for a tournament wager query as protobuf-net messages,
 * matched to the wire by field tag. The request carries only a callback int. The reply carries the
 * same callback at tag 1, plus a result code and two wager amounts, all plain varint ints.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"GetTournamentWagerReq")]
  public class GetTournamentWagerReq
  {
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"GetTournamentWagerRes")]
  public class GetTournamentWagerRes
  {
    /// <summary>
    /// Public parameterless constructor that protobuf-net can use to create the instance before it
    /// sets fields from the stream.
    /// </summary>
    public GetTournamentWagerRes() {}
    
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// Each int here defaults to 0 and is not written when it is 0, so a reader cannot tell a zero
    /// wager from one the sender never set.
    /// </summary>
    private int _gameMoneyWager = default(int);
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
  }
  
}
