/*
 * Declares the protobuf-net message contracts for guild creation, friend denial, guild item
 * donation, quests, story quests, dungeons, guild declarations, follower work and chat channels,
 * plus a few shared records. Each class is a bag of properties: protobuf-net reads the
 * ProtoContract and ProtoMember attributes, writes each property whose value differs from its
 * default as a field keyed by its tag number, and on reading fills the backing fields by tag. Each
 * Req class here has a Res class of the same stem, and every Req and Res class carries an int
 * callback. Responses and records embed other contracts such as Guild, GuildCombat, Levelup,
 * FollowerWorkInfo, ChatMessage, Equipment and DungeonRewardItem as nested messages. The classes
 * hold no logic, so compatibility with the other side rests on tag numbers and data formats
 * staying fixed.
 */
namespace com.weldanix.corgi.protocol {

    using global::System;
    using global::System.IO;
    using global::ProtoBuf;

    /// <summary>
    /// Response with a result code and an optional nested Guild. Worked example: callback 5, result
    /// 0 and guild null serialize to just the two bytes 0x08 0x05, because result equals its
    /// DefaultValue and guild is null, so neither is written. A reader therefore gets result 0 and
    /// guild null whether the sender set them or left them out.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"CreateGuildRes")]
    public class CreateGuildRes
    {

        private int _callback = default(int);
        /// <summary>
        /// Tag 1 with wire type varint gives the key byte (1 &lt;&lt; 3) | 0 = 0x08. The tag, not
        /// the property name, identifies the field on the wire, so renaming the property is
        /// harmless but renumbering it breaks any peer built against the old number. IsRequired =
        /// false means protobuf-net does not reject a message that lacks this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        /// <summary>
        /// TwosComplement is the plain protobuf int32 varint: 300 encodes as 0xAC 0x02, but any
        /// negative value sign-extends to ten bytes, so negative result codes cost far more space
        /// than positive ones.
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
        /// Written as a length-delimited field with key (3 &lt;&lt; 3) | 2 = 0x1A followed by the
        /// nested message's length and bytes. When the field is absent on reading, the initializer
        /// leaves guild null, so readers must check for null before using it.
        /// </summary>
        private Guild _guild = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Guild guild
        {
            get { return _guild; }
            set { _guild = value; }
        }
    }


    /// <summary>
    /// Record with ids, a type and a status as int varints, two ZigZag longs, a string and a raw
    /// byte array; it has no callback, unlike the Req and Res classes. Each member that equals its
    /// default is left off the wire, so a fresh instance serializes to zero bytes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DefaultMessage")]
    public class DefaultMessage
    {

        /// <summary>
        /// ZigZag maps n to (n &lt;&lt; 1) ^ (n &gt;&gt; 63), so 0 becomes 0, -1 becomes 1, 1
        /// becomes 2 and -2 becomes 3; a small negative id therefore takes one byte instead of the
        /// ten a TwosComplement long would need. Switching this format alone would make both sides
        /// decode each other's values wrongly.
        /// </summary>
        private long _messageID = default(long);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"messageID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long messageID
        {
            get { return _messageID; }
            set { _messageID = value; }
        }
        private int _receiverID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"receiverID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int receiverID
        {
            get { return _receiverID; }
            set { _receiverID = value; }
        }
        private int _avatarID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"avatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int avatarID
        {
            get { return _avatarID; }
            set { _avatarID = value; }
        }
        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        /// <summary>
        /// The initializer "" matches the DefaultValue, so an empty string is not written and reads
        /// back as "". Setting null is accepted by the setter; protobuf-net writes nothing for a
        /// null string, so it also reads back as "" rather than null.
        /// </summary>
        private string _message = "";
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string message
        {
            get { return _message; }
            set { _message = value; }
        }
        private int _status = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"status", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int status
        {
            get { return _status; }
            set { _status = value; }
        }
        private long _time = default(long);
        /// <summary>
        /// Same ZigZag encoding as messageID under tag 7; zero is omitted, so a time of 0 and a
        /// missing time are indistinguishable to a reader.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long time
        {
            get { return _time; }
            set { _time = value; }
        }
        /// <summary>
        /// Written as a protobuf bytes field when not null. When the field is absent the
        /// initializer leaves buffer null rather than an empty array, so code reading buffer must
        /// handle null.
        /// </summary>
        private byte[] _buffer = null;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"buffer", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public byte[] buffer
        {
            get { return _buffer; }
            set { _buffer = value; }
        }
    }


    /// <summary>
    /// Pair of a type and an int change amount, with no callback. deltaValue uses TwosComplement,
    /// so a negative change such as -5 encodes as ten varint bytes while +5 takes one; a value of 0
    /// is omitted and reads back as 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DeltaValue")]
    public class DeltaValue
    {

        private int _type = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int type
        {
            get { return _type; }
            set { _type = value; }
        }
        private int _deltaValue = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"deltaValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int deltaValue
        {
            get { return _deltaValue; }
            set { _deltaValue = value; }
        }
    }


    /// <summary>
    /// Request naming one friend account by id under tag 2; an id of 0 is not written and reads
    /// back as 0, so 0 cannot be told apart from a missing id.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DenyFriendReq")]
    public class DenyFriendReq
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _friendAccountID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"friendAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int friendAccountID
        {
            get { return _friendAccountID; }
            set { _friendAccountID = value; }
        }
    }


    /// <summary>
    /// The response repeats friendAccountID, but under tag 3 rather than the request's tag 2; tags
    /// are scoped to each message, so the numbers need not match and must not be aligned by copying
    /// raw fields between the two classes.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DenyFriendRes")]
    public class DenyFriendRes
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _friendAccountID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"friendAccountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int friendAccountID
        {
            get { return _friendAccountID; }
            set { _friendAccountID = value; }
        }
    }


    /// <summary>
    /// Request naming an item and a count. Both are TwosComplement int varints; a count of 0 is
    /// omitted, and a negative count would be sent as ten bytes rather than rejected, since nothing
    /// in the class checks ranges.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DonateGuildItemReq")]
    public class DonateGuildItemReq
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _itemID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }
        private int _itemCount = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
    }


    /// <summary>
    /// Response pairing a result code with an optional nested GuildCombat message under tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DonateGuildItemRes")]
    public class DonateGuildItemRes
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        /// <summary>
        /// Stays null when the sender omits tag 3, so readers must check it before use.
        /// </summary>
        private GuildCombat _guildCombat = null;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildCombat", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public GuildCombat guildCombat
        {
            get { return _guildCombat; }
            set { _guildCombat = value; }
        }
    }


    /// <summary>
    /// Request with seven fields, the widest request here. It carries quest-point bookkeeping
    /// (time, remaining points, cost, total progress) and a finished flag alongside the quest id,
    /// all written only when they differ from their defaults.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DoQuestReq")]
    public class DoQuestReq
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _questID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"questID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questID
        {
            get { return _questID; }
            set { _questID = value; }
        }
        private long _questPointTime = default(long);
        /// <summary>
        /// ZigZag long like the time fields in DefaultMessage, so a small negative value stays
        /// short on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"questPointTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long questPointTime
        {
            get { return _questPointTime; }
            set { _questPointTime = value; }
        }
        private int _remainingQuestPoint = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"remainingQuestPoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int remainingQuestPoint
        {
            get { return _remainingQuestPoint; }
            set { _remainingQuestPoint = value; }
        }
        /// <summary>
        /// Encoded as a varint 0 or 1; false equals the DefaultValue and is therefore not written,
        /// so only true appears on the wire.
        /// </summary>
        private bool _finished = default(bool);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"finished", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool finished
        {
            get { return _finished; }
            set { _finished = value; }
        }
        private int _questPointCost = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"questPointCost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questPointCost
        {
            get { return _questPointCost; }
            set { _questPointCost = value; }
        }
        private int _totalProgress = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"totalProgress", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int totalProgress
        {
            get { return _totalProgress; }
            set { _totalProgress = value; }
        }
    }


    /// <summary>
    /// Response whose tags run 1, 2, then 4 through 10; tag 3 is not used by any member.
    /// protobuf-net skips an incoming field it has no member for, so a sender's tag 3 is ignored
    /// here, and giving a new member tag 3 would make it pick up whatever a sender writes under
    /// that number.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DoQuestRes")]
    public class DoQuestRes
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
        private int _gold = default(int);
        /// <summary>
        /// First member after the unused tag 3; its key byte is (4 &lt;&lt; 3) | 0 = 0x20.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"gold", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int gold
        {
            get { return _gold; }
            set { _gold = value; }
        }
        private int _coin = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"coin", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int coin
        {
            get { return _coin; }
            set { _coin = value; }
        }
        private int _itemID = default(int);
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }
        private int _itemCount = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; }
        }
        private int _exp = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int exp
        {
            get { return _exp; }
            set { _exp = value; }
        }
        private int _questID = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"questID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int questID
        {
            get { return _questID; }
            set { _questID = value; }
        }
        /// <summary>
        /// Nested Levelup message under tag 10, written only when not null; tags 1 to 15 fit in a
        /// one-byte key, so 10 still costs a single key byte (0x52 for a length-delimited field).
        /// </summary>
        private Levelup _levelup = null;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"levelup", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Levelup levelup
        {
            get { return _levelup; }
            set { _levelup = value; }
        }
    }


    /// <summary>
    /// Request with an event type and an event parameter, both int varints that are omitted at 0.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DoStoryQuestReq")]
    public class DoStoryQuestReq
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _eventType = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"eventType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int eventType
        {
            get { return _eventType; }
            set { _eventType = value; }
        }
        private int _eventParam = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"eventParam", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int eventParam
        {
            get { return _eventParam; }
            set { _eventParam = value; }
        }
    }


    /// <summary>
    /// Here result has tag 1 and callback tag 2, the reverse of most Res classes above, where
    /// callback is 1. Any code that picks fields out of raw bytes by tag must check each class
    /// rather than assume callback is always tag 1.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DoStoryQuestRes")]
    public class DoStoryQuestRes
    {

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
    }


    /// <summary>
    /// Record, with no callback, describing one dungeon for one avatar: current level index, a
    /// finish flag and an open count. currLevelIndex 0, isFinish false and openTimes 0 are all
    /// omitted and read back unchanged, so an untouched dungeon serializes as just its two ids.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"Dungeon")]
    public class Dungeon
    {

        private int _avatarID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"avatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int avatarID
        {
            get { return _avatarID; }
            set { _avatarID = value; }
        }
        private int _dungeonID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"dungeonID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int dungeonID
        {
            get { return _dungeonID; }
            set { _dungeonID = value; }
        }
        private int _currLevelIndex = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"currLevelIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int currLevelIndex
        {
            get { return _currLevelIndex; }
            set { _currLevelIndex = value; }
        }
        private bool _isFinish = default(bool);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"isFinish", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool isFinish
        {
            get { return _isFinish; }
            set { _isFinish = value; }
        }
        private int _openTimes = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"openTimes", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int openTimes
        {
            get { return _openTimes; }
            set { _openTimes = value; }
        }
    }


    /// <summary>
    /// rewardType is declared first but has tag 3; protobuf-net writes members in tag order, so on
    /// the wire the weapons come first, then the items, then rewardType. Declaration order in this
    /// class has no effect on the encoding.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DungeonReward")]
    public class DungeonReward
    {

        private int _rewardType = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"rewardType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int rewardType
        {
            get { return _rewardType; }
            set { _rewardType = value; }
        }
    
        /// <summary>
        /// Repeated field: each Equipment is written as its own length-delimited record under tag
        /// 1, and an empty list writes nothing. The list is created once and has no setter, so it
        /// is never null; protobuf-net adds deserialized elements to it, which means reading into
        /// an instance that already holds weapons appends to them rather than replacing them.
        /// </summary>
        private readonly global::System.Collections.Generic.List<Equipment> _weapons = new global::System.Collections.Generic.List<Equipment>();
        [global::ProtoBuf.ProtoMember(1, Name=@"weapons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<Equipment> weapons
        {
            get { return _weapons; }
        }
    
        /// <summary>
        /// Same repeated-field handling as weapons, under tag 2: elements arrive in wire order and
        /// are appended to this existing list, and an empty list is sent as no bytes at all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<DungeonRewardItem> _items = new global::System.Collections.Generic.List<DungeonRewardItem>();
        [global::ProtoBuf.ProtoMember(2, Name=@"items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<DungeonRewardItem> items
        {
            get { return _items; }
        }
    }


    /// <summary>
    /// Element type of DungeonReward.items: an item id plus a duration.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"DungeonRewardItem")]
    public class DungeonRewardItem
    {

        private int _itemID = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"itemID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int itemID
        {
            get { return _itemID; }
            set { _itemID = value; }
        }
        private long _itemDurationTime = default(long);
        /// <summary>
        /// ZigZag long under tag 2; a duration of 0 is not written and reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemDurationTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
        [global::System.ComponentModel.DefaultValue(default(long))]
        public long itemDurationTime
        {
            get { return _itemDurationTime; }
            set { _itemDurationTime = value; }
        }
    }


    /// <summary>
    /// Request carrying the new declaration text. An empty or null declaration is not written and
    /// reads back as "", so a receiver sees both as the same empty text.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EditGuildDeclarationReq")]
    public class EditGuildDeclarationReq
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private string _declaration = "";
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string declaration
        {
            get { return _declaration; }
            set { _declaration = value; }
        }
    }


    /// <summary>
    /// Response with only the callback and a result code; a result of 0 is not written, so a
    /// message with callback 0 and result 0 is empty on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EditGuildDeclarationRes")]
    public class EditGuildDeclarationRes
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _result = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int result
        {
            get { return _result; }
            set { _result = value; }
        }
    }


    /// <summary>
    /// Request naming a work id, an accelerated flag and an income amount; accelerated false and
    /// income 0 are left off the wire.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EndFollowerWorkReq")]
    public class EndFollowerWorkReq
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private int _workID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"workID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int workID
        {
            get { return _workID; }
            set { _workID = value; }
        }
        private bool _accelerated = default(bool);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"accelerated", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool accelerated
        {
            get { return _accelerated; }
            set { _accelerated = value; }
        }
        private int _income = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"income", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int income
        {
            get { return _income; }
            set { _income = value; }
        }
    }


    /// <summary>
    /// Response that, like DoStoryQuestRes, puts result at tag 1 and callback at tag 2. Besides the
    /// two income figures it may embed a FollowerWorkInfo message under tag 5.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EndFollowerWorkRes")]
    public class EndFollowerWorkRes
    {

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
        private int _actualIncome = default(int);
        /// <summary>
        /// Int varint under tag 3, omitted at 0; a negative value would take ten bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"actualIncome", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int actualIncome
        {
            get { return _actualIncome; }
            set { _actualIncome = value; }
        }
        private int _stolenIncome = default(int);
        /// <summary>
        /// Int varint under tag 4, encoded and defaulted the same way as actualIncome.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"stolenIncome", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int stolenIncome
        {
            get { return _stolenIncome; }
            set { _stolenIncome = value; }
        }
        /// <summary>
        /// Null unless the sender writes tag 5, so readers must check it before use.
        /// </summary>
        private FollowerWorkInfo _followerWorkInfo = null;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"followerWorkInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FollowerWorkInfo followerWorkInfo
        {
            get { return _followerWorkInfo; }
            set { _followerWorkInfo = value; }
        }
    }


    /// <summary>
    /// Request with an entered flag and a guild id. Only true is written for entered, and a guildID
    /// of 0 is omitted, so the smallest non-empty request is the callback alone.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnterGuildChatChannelReq")]
    public class EnterGuildChatChannelReq
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private bool _entered = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"entered", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool entered
        {
            get { return _entered; }
            set { _entered = value; }
        }
        private int _guildID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int guildID
        {
            get { return _guildID; }
            set { _guildID = value; }
        }
    }


    /// <summary>
    /// Response with result at tag 1, callback at tag 2 and a repeated ChatMessage list at tag 3.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnterGuildChatChannelRes")]
    public class EnterGuildChatChannelRes
    {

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
        /// Never null and get-only; deserialized ChatMessage entries are appended in wire order, so
        /// reusing an instance for a second response adds to the messages already in it.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChatMessage> _chatMessage = new global::System.Collections.Generic.List<ChatMessage>();
        [global::ProtoBuf.ProtoMember(3, Name=@"chatMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChatMessage> chatMessage
        {
            get { return _chatMessage; }
        }
    }


    /// <summary>
    /// Same layout as EnterGuildChatChannelReq but without guildID, so it has only tags 1 and 2.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnterWorldChatChannelReq")]
    public class EnterWorldChatChannelReq
    {

        private int _callback = default(int);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int callback
        {
            get { return _callback; }
            set { _callback = value; }
        }
        private bool _entered = default(bool);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"entered", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool entered
        {
            get { return _entered; }
            set { _entered = value; }
        }
    }


    /// <summary>
    /// Same layout and tag numbers as EnterGuildChatChannelRes, so a byte stream of one parses as
    /// the other.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name=@"EnterWorldChatChannelRes")]
    public class EnterWorldChatChannelRes
    {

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
        /// Get-only list that protobuf-net fills by appending; an empty list sends no bytes and
        /// reads back as an empty list, not null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<ChatMessage> _chatMessage = new global::System.Collections.Generic.List<ChatMessage>();
        [global::ProtoBuf.ProtoMember(3, Name=@"chatMessage", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<ChatMessage> chatMessage
        {
            get { return _chatMessage; }
        }
    }


}
