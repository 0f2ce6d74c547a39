/*
 * Builds the manifest request as a protobuf-net message carrying the callback, two version
 * numbers, device and instance identifier strings, and device and channel numbers.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"QueryManifestReq")]
  public class QueryManifestReq
  {
    /// <summary>
    /// Field 1 is not written when left at 0, so a request with every member at its default
    /// serializes to zero bytes.
    /// </summary>
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// resourceVersion and version are separate fields 2 and 3. A version of 0 is not sent, and the
    /// receiver reads an absent field as 0.
    /// </summary>
    private int _resourceVersion = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"resourceVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resourceVersion
    {
      get { return _resourceVersion; }
      set { _resourceVersion = value; }
    }
    private int _version = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// Strings go out as length-delimited UTF-8 with key 0x22 for field 4: the value "ab" is sent
    /// as 22 02 61 62. An empty string is not sent.
    /// </summary>
    private string _UDID = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"UDID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string UDID
    {
      get { return _UDID; }
      set { _UDID = value; }
    }
    private string _gameInstanceUDID = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"gameInstanceUDID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gameInstanceUDID
    {
      get { return _gameInstanceUDID; }
      set { _gameInstanceUDID = value; }
    }
    /// <summary>
    /// deviceType and OSVersion are free text, while device at field 8 is a number; nothing in this
    /// class links the three.
    /// </summary>
    private string _deviceType = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"deviceType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceType
    {
      get { return _deviceType; }
      set { _deviceType = value; }
    }
    private string _OSVersion = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"OSVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string OSVersion
    {
      get { return _OSVersion; }
      set { _OSVersion = value; }
    }
    private int _device = default(int);
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int device
    {
      get { return _device; }
      set { _device = value; }
    }
    /// <summary>
    /// channelID is a TwosComplement varint: after its key 48, the value 300 takes two bytes, AC
    /// 02.
    /// </summary>
    private int _channelID = default(int);
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"channelID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int channelID
    {
      get { return _channelID; }
      set { _channelID = value; }
    }
  }
}
