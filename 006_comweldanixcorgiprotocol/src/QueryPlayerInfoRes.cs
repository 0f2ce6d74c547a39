/*
 * Carries the player-info reply: a required result, an optional PlayerData message, a callback and
 * a third-party name.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"QueryPlayerInfoRes")]
  public class QueryPlayerInfoRes
  {
    private int _result;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// playerData stays null unless the reply carried field 2, so a reader must check it before
    /// use, whatever result holds.
    /// </summary>
    private PlayerData _playerData = null;
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"playerData", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PlayerData playerData
    {
      get { return _playerData; }
      set { _playerData = value; }
    }
    /// <summary>
    /// The numbers here run 1, 2, 4, 5. A field 3 in incoming bytes has no member in this class and
    /// is not read into the object.
    /// </summary>
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private string _thirdPartyName = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"thirdPartyName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string thirdPartyName
    {
      get { return _thirdPartyName; }
      set { _thirdPartyName = value; }
    }
  }
}
