/*
 * Carries the story-quest-list reply: result, callback, the current Quest list and the finished
 * quest numbers.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"QueryStoryQuestListRes")]
  public class QueryStoryQuestListRes
  {
    /// <summary>
    /// In this message result comes first at field 1 and callback is at field 2; both are left out
    /// when 0.
    /// </summary>
    private int _result = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int result
    {
      get { return _result; }
      set { _result = value; }
    }
    private int _callback = default(int);
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int callback
    {
      get { return _callback; }
      set { _callback = value; }
    }
    /// <summary>
    /// Open quests arrive as full Quest messages, while finished ones at field 4 are plain ints,
    /// written unpacked with one key per number.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Quest> _storyQuestList = new global::System.Collections.Generic.List<Quest>();
    [global::ProtoBuf.ProtoMember(3, Name=@"storyQuestList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Quest> storyQuestList
    {
      get { return _storyQuestList; }
    }
    /// <summary>
    /// Both lists start empty and are appended to. Deserializing into a reused object adds the new
    /// numbers after the old ones, so duplicates can appear.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _finishedStoryQuestList = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(4, Name=@"finishedStoryQuestList", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> finishedStoryQuestList
    {
      get { return _finishedStoryQuestList; }
    }
  }
}
