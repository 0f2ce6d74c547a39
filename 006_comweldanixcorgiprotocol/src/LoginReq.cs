/*
 * Describes the login request as one protobuf-net message with twenty optional fields. Besides the
 * callback and an int loginType, it carries client data (random seed, version, two UDID strings,
 * device and OS text), account name and password, and profile fields such as sex, age, faceID and
 * displayName. It also carries qq with its sigKey bytes and qqPriviledge list, and a Facebook ID
 * and token. Unset fields are not written and read back as 0, "", null or an empty list.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"LoginReq")]
  public class LoginReq
  {
    /// <summary>
    /// callback is tag 1, with a one-byte key of (1 &lt;&lt; 3) | 0 = 8; a callback of 0 is omitted
    /// entirely.
    /// </summary>
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    private int _loginType = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"loginType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int loginType
    {
      get { return _loginType; }
      set { _loginType = value; }
    }
    /// <summary>
    /// randomSeed is a string at tag 3. Like every string here, it starts as "" and an empty value
    /// is left out of the stream.
    /// </summary>
    private string _randomSeed = "";
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"randomSeed", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string randomSeed
    {
      get { return _randomSeed; }
      set { _randomSeed = value; }
    }
    /// <summary>
    /// version is a TwosComplement int, so values from 128 to 16383 take two bytes after the
    /// one-byte key.
    /// </summary>
    private int _version = default(int);
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int version
    {
      get { return _version; }
      set { _version = value; }
    }
    /// <summary>
    /// UDID and gameInstanceUDID are separate string fields at tags 5 and 6; nothing in this type
    /// relates one to the other.
    /// </summary>
    private string _UDID = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"UDID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string UDID
    {
      get { return _UDID; }
      set { _UDID = value; }
    }
    private string _gameInstanceUDID = "";
    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gameInstanceUDID", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string gameInstanceUDID
    {
      get { return _gameInstanceUDID; }
      set { _gameInstanceUDID = value; }
    }
    private string _deviceType = "";
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"deviceType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string deviceType
    {
      get { return _deviceType; }
      set { _deviceType = value; }
    }
    private string _OSVersion = "";
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"OSVersion", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string OSVersion
    {
      get { return _OSVersion; }
      set { _OSVersion = value; }
    }
    private string _name = "";
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string name
    {
      get { return _name; }
      set { _name = value; }
    }
    private string _password = "";
    [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string password
    {
      get { return _password; }
      set { _password = value; }
    }
    /// <summary>
    /// qq is a ZigZag long, so positive values use one more bit than a plain varint: 63 fits in one
    /// byte, while 64 encodes as 128 and needs two.
    /// </summary>
    private long _qq = default(long);
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"qq", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long qq
    {
      get { return _qq; }
      set { _qq = value; }
    }
    /// <summary>
    /// sigKey is the only byte array here. It starts null, and DefaultValue(null) keeps a null
    /// value out of the stream.
    /// </summary>
    private byte[] _sigKey = null;
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"sigKey", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public byte[] sigKey
    {
      get { return _sigKey; }
      set { _sigKey = value; }
    }
    private int _sex = default(int);
    [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"sex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int sex
    {
      get { return _sex; }
      set { _sex = value; }
    }
    private int _age = default(int);
    [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"age", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int age
    {
      get { return _age; }
      set { _age = value; }
    }
    private int _faceID = default(int);
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"faceID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int faceID
    {
      get { return _faceID; }
      set { _faceID = value; }
    }
    /// <summary>
    /// Tags 16 to 20 need a two-byte field key, because (16 &lt;&lt; 3) | 2 = 130 exceeds the 127 a
    /// single varint byte holds.
    /// </summary>
    private string _displayName = "";
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"displayName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string displayName
    {
      get { return _displayName; }
      set { _displayName = value; }
    }
    /// <summary>
    /// qqPriviledge is a repeated int field with no IsPacked setting, so each value goes out as its
    /// own tag-17 entry with a two-byte key. The readonly list is never null and gets values
    /// appended while reading.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _qqPriviledge = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(17, Name = @"qqPriviledge", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> qqPriviledge
    {
      get { return _qqPriviledge; }
    }
  
    /// <summary>
    /// facebookID is a ZigZag long like qq; an ID of 0 is not written, so it cannot be told apart
    /// from an absent ID.
    /// </summary>
    private long _facebookID = default(long);
    [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"facebookID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
    [global::System.ComponentModel.DefaultValue(default(long))]
    public long facebookID
    {
      get { return _facebookID; }
      set { _facebookID = value; }
    }
    private string _facebookToken = "";
    [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name=@"facebookToken", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string facebookToken
    {
      get { return _facebookToken; }
      set { _facebookToken = value; }
    }
    /// <summary>
    /// device is an int at tag 20, separate from the string deviceType at tag 7; each is encoded
    /// and defaulted on its own.
    /// </summary>
    private int _device = default(int);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int device
    {
      get { return _device; }
      set { _device = value; }
    }
  }
  
}
