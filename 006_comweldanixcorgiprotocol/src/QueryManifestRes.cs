/*
 * Carries the manifest reply as a protobuf-net message: callback, result, a resource version and
 * two strings, each left out of the bytes while it holds its default.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"QueryManifestRes")]
  public class QueryManifestRes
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
    /// A result of 0 is not written, so a reader sees 0 both when the server sent 0 and when it
    /// sent nothing.
    /// </summary>
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    /// <summary>
    /// resourceVersion is field 3 here but field 2 in the request.
    /// </summary>
    private int _resourceVersion = default(int);
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"resourceVersion", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int resourceVersion
    {
      get { return _resourceVersion; }
      set { _resourceVersion = value; }
    }
    /// <summary>
    /// attachedContent and upgradeURL default to the empty string and read back as that when
    /// absent, so checks on them should test for empty rather than null.
    /// </summary>
    private string _attachedContent = "";
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"attachedContent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string attachedContent
    {
      get { return _attachedContent; }
      set { _attachedContent = value; }
    }
    private string _upgradeURL = "";
    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"upgradeURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string upgradeURL
    {
      get { return _upgradeURL; }
      set { _upgradeURL = value; }
    }
  }
}
