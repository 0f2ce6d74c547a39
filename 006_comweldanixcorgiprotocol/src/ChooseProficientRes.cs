/*
 * Defines a protobuf-net response that pairs a result int and a callback int with a repeated
 * Equipment list at tag 2 and an optional nested AvatarProperty at tag 3.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ChooseProficientRes")]
  public class ChooseProficientRes
  {
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// The list is get-only and created with the object, so it is never null. The serializer
    /// appends each decoded element, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Equipment> _equipment = new global::System.Collections.Generic.List<Equipment>();
    [global::ProtoBuf.ProtoMember(2, Name=@"equipment", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Equipment> equipment
    {
      get { return _equipment; }
    }
    /// <summary>
    /// This member is null by default and left off the wire while null, so readers must handle a
    /// response that lacks it.
    /// </summary>
    private AvatarProperty _avatarProperty = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"avatarProperty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public AvatarProperty avatarProperty
    {
      get { return _avatarProperty; }
      set { _avatarProperty = value; }
    }
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
  }
}
