/*
 * Holds the large reply that fills a client with its start-up data as one protobuf-net message:
 * the callback and result, lists of followers, quests, announcements, dungeons, chat and
 * tournament data, and a few counters and strings. Each property is tied to the wire only by its
 * ProtoMember number, so both ends must use the same numbers; renaming a property leaves the bytes
 * unchanged. Scalars with a DefaultValue are left out of the bytes when they equal that default.
 * Lists are filled by appending to the instance each getter returns.
 */
namespace com.weldanix.corgi.protocol
{
  [global::ProtoBuf.ProtoContract(Name=@"QueryInitDataRes")]
  public class QueryInitDataRes
  {
    /// <summary>
    /// Field 1 is a varint with a one-byte key: callback 5 goes out as the bytes 08 05, and a value
    /// of 0 is not written at all.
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
    /// TwosComplement writes the int as a plain varint, so a negative result such as -1 is
    /// sign-extended to 64 bits and costs ten bytes. A result of 0 is skipped, so a reader cannot
    /// tell 0 from an absent field.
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
    /// The list is read-only: callers and the deserializer add to this one list instead of
    /// replacing it. Merging a second message into the same object appends its followers after the
    /// ones already held, duplicates included. An empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<MasterFollowerUnit> _followers = new global::System.Collections.Generic.List<MasterFollowerUnit>();
    [global::ProtoBuf.ProtoMember(3, Name=@"followers", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MasterFollowerUnit> followers
    {
      get { return _followers; }
    }
    /// <summary>
    /// Each FollowerWorkInfo arrives as a length-delimited sub-message under field 4, and the list
    /// keeps the order the items had in the bytes.
    /// </summary>
    private readonly global::System.Collections.Generic.List<FollowerWorkInfo> _followerWorkInfos = new global::System.Collections.Generic.List<FollowerWorkInfo>();
    [global::ProtoBuf.ProtoMember(4, Name=@"followerWorkInfos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<FollowerWorkInfo> followerWorkInfos
    {
      get { return _followerWorkInfos; }
    }
    private readonly global::System.Collections.Generic.List<CombatMessage> _combatMessages = new global::System.Collections.Generic.List<CombatMessage>();
    [global::ProtoBuf.ProtoMember(5, Name=@"combatMessages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CombatMessage> combatMessages
    {
      get { return _combatMessages; }
    }
    /// <summary>
    /// storyQuests, jobQuests and helpQuests share the Quest type and are told apart only by their
    /// numbers 6, 8 and 9.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Quest> _storyQuests = new global::System.Collections.Generic.List<Quest>();
    [global::ProtoBuf.ProtoMember(6, Name=@"storyQuests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Quest> storyQuests
    {
      get { return _storyQuests; }
    }
    /// <summary>
    /// Repeated ints are not packed here: each number is written with its own key, so three
    /// finished quests cost three keys plus three varints.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _finishedStoryQuests = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(7, Name=@"finishedStoryQuests", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> finishedStoryQuests
    {
      get { return _finishedStoryQuests; }
    }
    private readonly global::System.Collections.Generic.List<Quest> _jobQuests = new global::System.Collections.Generic.List<Quest>();
    [global::ProtoBuf.ProtoMember(8, Name=@"jobQuests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Quest> jobQuests
    {
      get { return _jobQuests; }
    }
    private readonly global::System.Collections.Generic.List<Quest> _helpQuests = new global::System.Collections.Generic.List<Quest>();
    [global::ProtoBuf.ProtoMember(9, Name=@"helpQuests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Quest> helpQuests
    {
      get { return _helpQuests; }
    }
    /// <summary>
    /// Finished help quests are sent as bare ints under field 10, not as Quest messages like the
    /// helpQuests list beside them.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _finishedHelpQuests = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(10, Name=@"finishedHelpQuests", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> finishedHelpQuests
    {
      get { return _finishedHelpQuests; }
    }
    private readonly global::System.Collections.Generic.List<Announcement> _announcements = new global::System.Collections.Generic.List<Announcement>();
    [global::ProtoBuf.ProtoMember(11, Name=@"announcements", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Announcement> announcements
    {
      get { return _announcements; }
    }
    /// <summary>
    /// Like the other scalar counters, this is not written when 0, and a reader that finds no field
    /// 12 sees 0.
    /// </summary>
    private int _announcementPopupTimes = default(int);
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"announcementPopupTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int announcementPopupTimes
    {
      get { return _announcementPopupTimes; }
      set { _announcementPopupTimes = value; }
    }
    private readonly global::System.Collections.Generic.List<AvatarStatistics> _avatarStatistics = new global::System.Collections.Generic.List<AvatarStatistics>();
    [global::ProtoBuf.ProtoMember(13, Name=@"avatarStatistics", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AvatarStatistics> avatarStatistics
    {
      get { return _avatarStatistics; }
    }
    private readonly global::System.Collections.Generic.List<WeaponCategory> _weaponCategories = new global::System.Collections.Generic.List<WeaponCategory>();
    [global::ProtoBuf.ProtoMember(14, Name=@"weaponCategories", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<WeaponCategory> weaponCategories
    {
      get { return _weaponCategories; }
    }
    /// <summary>
    /// A null or empty string is not written. After reading, an absent field leaves the initial
    /// empty string, so the value is null only if a caller sets it to null.
    /// </summary>
    private string _downloadURL = "";
    [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"downloadURL", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string downloadURL
    {
      get { return _downloadURL; }
      set { _downloadURL = value; }
    }
    /// <summary>
    /// This embedded message defaults to null and is written only when set. A reply without field
    /// 16 leaves it null, so readers must check it before use. Field 16 is the first that needs a
    /// two-byte key: (16 &lt;&lt; 3) | 2 = 130, sent as 82 01.
    /// </summary>
    private ServerControlParameters _serverControlParameters = null;
    [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"serverControlParameters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public ServerControlParameters serverControlParameters
    {
      get { return _serverControlParameters; }
      set { _serverControlParameters = value; }
    }
    private readonly global::System.Collections.Generic.List<Dungeon> _dungeons = new global::System.Collections.Generic.List<Dungeon>();
    [global::ProtoBuf.ProtoMember(17, Name=@"dungeons", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Dungeon> dungeons
    {
      get { return _dungeons; }
    }
    private readonly global::System.Collections.Generic.List<SocialUnit> _dungeonMaster = new global::System.Collections.Generic.List<SocialUnit>();
    [global::ProtoBuf.ProtoMember(18, Name=@"dungeonMaster", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<SocialUnit> dungeonMaster
    {
      get { return _dungeonMaster; }
    }
    /// <summary>
    /// Despite the singular name, chatMessage is a repeated field of ChatMessage sub-messages.
    /// </summary>
    private readonly global::System.Collections.Generic.List<ChatMessage> _chatMessage = new global::System.Collections.Generic.List<ChatMessage>();
    [global::ProtoBuf.ProtoMember(19, Name=@"chatMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ChatMessage> chatMessage
    {
      get { return _chatMessage; }
    }
    /// <summary>
    /// The free and paid counts travel as separate fields 20 and 21. Each is omitted when 0, so a
    /// reply that sets only one leaves the other at 0.
    /// </summary>
    private int _worldChatRemainingFreeTimes = default(int);
    [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name=@"worldChatRemainingFreeTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int worldChatRemainingFreeTimes
    {
      get { return _worldChatRemainingFreeTimes; }
      set { _worldChatRemainingFreeTimes = value; }
    }
    private int _worldChatRemainingPaidTimes = default(int);
    [global::ProtoBuf.ProtoMember(21, IsRequired = false, Name=@"worldChatRemainingPaidTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int worldChatRemainingPaidTimes
    {
      get { return _worldChatRemainingPaidTimes; }
      set { _worldChatRemainingPaidTimes = value; }
    }
    /// <summary>
    /// A single avatar number sent with the init data. A value of 0 is not written, and a reader
    /// gets 0 when the field is absent.
    /// </summary>
    private int _avatarID = default(int);
    [global::ProtoBuf.ProtoMember(22, IsRequired = false, Name=@"avatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int avatarID
    {
      get { return _avatarID; }
      set { _avatarID = value; }
    }
    private int _remainingFreeRefreshSkillTimes = default(int);
    [global::ProtoBuf.ProtoMember(23, IsRequired = false, Name=@"remainingFreeRefreshSkillTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int remainingFreeRefreshSkillTimes
    {
      get { return _remainingFreeRefreshSkillTimes; }
      set { _remainingFreeRefreshSkillTimes = value; }
    }
    private readonly global::System.Collections.Generic.List<ExchangeSetting> _exchangeSetting = new global::System.Collections.Generic.List<ExchangeSetting>();
    [global::ProtoBuf.ProtoMember(24, Name=@"exchangeSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<ExchangeSetting> exchangeSetting
    {
      get { return _exchangeSetting; }
    }
    /// <summary>
    /// Only the number 25 reaches the wire. Renaming bounsSetting leaves the bytes as they are,
    /// while renumbering it breaks agreement with the peer.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BonusSetting> _bounsSetting = new global::System.Collections.Generic.List<BonusSetting>();
    [global::ProtoBuf.ProtoMember(25, Name=@"bounsSetting", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BonusSetting> bounsSetting
    {
      get { return _bounsSetting; }
    }
    /// <summary>
    /// currentTournamentID, tournamentStartTime and tournamentEndTime are three independent
    /// optional ints. Any of them left at 0 is not written, so a reader sees 0 for each one that
    /// was not sent.
    /// </summary>
    private int _currentTournamentID = default(int);
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"currentTournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int currentTournamentID
    {
      get { return _currentTournamentID; }
      set { _currentTournamentID = value; }
    }
    private int _tournamentStartTime = default(int);
    [global::ProtoBuf.ProtoMember(27, IsRequired = false, Name=@"tournamentStartTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tournamentStartTime
    {
      get { return _tournamentStartTime; }
      set { _tournamentStartTime = value; }
    }
    private int _tournamentEndTime = default(int);
    [global::ProtoBuf.ProtoMember(28, IsRequired = false, Name=@"tournamentEndTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int tournamentEndTime
    {
      get { return _tournamentEndTime; }
      set { _tournamentEndTime = value; }
    }
    /// <summary>
    /// Despite the singular name, this is a repeated, unpacked int field. Reading two messages into
    /// one object appends the second message's IDs after the first's.
    /// </summary>
    private readonly global::System.Collections.Generic.List<int> _tournamentID = new global::System.Collections.Generic.List<int>();
    [global::ProtoBuf.ProtoMember(29, Name=@"tournamentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public global::System.Collections.Generic.List<int> tournamentID
    {
      get { return _tournamentID; }
    }
    /// <summary>
    /// statusMessage, guildMessage and guildEvent all hold DefaultMessage items and differ on the
    /// wire only by their numbers 30, 31 and 32. Because both sides decode the same type, swapping
    /// two of the numbers would silently move items between the lists.
    /// </summary>
    private readonly global::System.Collections.Generic.List<DefaultMessage> _statusMessage = new global::System.Collections.Generic.List<DefaultMessage>();
    [global::ProtoBuf.ProtoMember(30, Name=@"statusMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DefaultMessage> statusMessage
    {
      get { return _statusMessage; }
    }
    private readonly global::System.Collections.Generic.List<DefaultMessage> _guildMessage = new global::System.Collections.Generic.List<DefaultMessage>();
    [global::ProtoBuf.ProtoMember(31, Name=@"guildMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DefaultMessage> guildMessage
    {
      get { return _guildMessage; }
    }
    private readonly global::System.Collections.Generic.List<DefaultMessage> _guildEvent = new global::System.Collections.Generic.List<DefaultMessage>();
    [global::ProtoBuf.ProtoMember(32, Name=@"guildEvent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<DefaultMessage> guildEvent
    {
      get { return _guildEvent; }
    }
  }
}
