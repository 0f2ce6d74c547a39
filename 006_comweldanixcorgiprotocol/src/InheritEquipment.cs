/*
 * Defines the request and reply for an equipment inherit operation as protobuf-net messages. The
 * request names two items by byte-array GUID fields, inheritGuid and beInheritGuid. The reply
 * returns the callback and an int result.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"InheritEquipmentReq")]
  public class InheritEquipmentReq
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
    /// Unlike the optional fields, both GUID arrays are marked IsRequired = true and have no
    /// DefaultValue and no initializer. They start null until assigned, and protobuf-net applies no
    /// default-value skip to them.
    /// </summary>
    private byte[] _inheritGuid;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"inheritGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] inheritGuid
    {
      get { return _inheritGuid; }
      set { _inheritGuid = value; }
    }
    private byte[] _beInheritGuid;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"beInheritGuid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public byte[] beInheritGuid
    {
      get { return _beInheritGuid; }
      set { _beInheritGuid = value; }
    }
  }
  
  [global::ProtoBuf.ProtoContract(Name=@"InheritEquipmentRes")]
  public class InheritEquipmentRes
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
    /// result 0 is not written, and it is also the value read back when field 2 is absent.
    /// </summary>
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
  }
  
}
