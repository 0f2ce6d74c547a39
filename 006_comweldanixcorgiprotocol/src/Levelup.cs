/*
 * Wraps two optional nested messages, an AvatarLevelup at tag 1 and a WeaponLevelup at tag 2, in
 * one protobuf-net Levelup message.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"Levelup")]
  public class Levelup
  {
    /// <summary>
    /// Both nested fields start null and are written only when set. A Levelup may therefore carry
    /// either one, both or neither, and readers should test each for null.
    /// </summary>
    private com.weldanix.corgi.protocol.AvatarLevelup _avatarLevelup = default(com.weldanix.corgi.protocol.AvatarLevelup);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatarLevelup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.weldanix.corgi.protocol.AvatarLevelup avatarLevelup
    {
      get { return _avatarLevelup; }
      set { _avatarLevelup = value; }
    }
    private com.weldanix.corgi.protocol.WeaponLevelup _weaponLevelup = default(com.weldanix.corgi.protocol.WeaponLevelup);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"weaponLevelup", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public com.weldanix.corgi.protocol.WeaponLevelup weaponLevelup
    {
      get { return _weaponLevelup; }
      set { _weaponLevelup = value; }
    }
  }
  
}
