/*
 * Describes one action as a protobuf-net message made of three required int fields and a repeated
 * list of EventRecord sub-messages.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"ActionRecord")]
  public class ActionRecord
  {
    /// <summary>
    /// IsRequired = true makes protobuf-net write actionID, srcAvatarIndex and targetAvatarIndex
    /// even when they are 0, unlike the optional fields in the other messages.
    /// </summary>
    private int _actionID;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"actionID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int actionID
    {
      get { return _actionID; }
      set { _actionID = value; }
    }
    private int _srcAvatarIndex;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"srcAvatarIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int srcAvatarIndex
    {
      get { return _srcAvatarIndex; }
      set { _srcAvatarIndex = value; }
    }
    private int _targetAvatarIndex;
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"targetAvatarIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int targetAvatarIndex
    {
      get { return _targetAvatarIndex; }
      set { _targetAvatarIndex = value; }
    }
    /// <summary>
    /// The list is getter-only and created up front, so it is never null. Deserialization appends
    /// into it, each element is written as its own tag-4 entry, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<EventRecord> _eventRecords = new global::System.Collections.Generic.List<EventRecord>();
    [global::ProtoBuf.ProtoMember(4, Name=@"eventRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<EventRecord> eventRecords
    {
      get { return _eventRecords; }
    }
  }
}
