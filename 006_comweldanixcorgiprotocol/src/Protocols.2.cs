/*
 * Defines the wire messages for combat, follower work slots, guild invitations and join
 * confirmations, consumables, and account, avatar and guild creation. Each message is a class
 * whose private fields sit behind public properties tagged with protobuf-net attributes. A filled
 * object goes through the serializer as tag/value pairs, and a fresh instance is rebuilt on the
 * other side. Each optional scalar has a DefaultValue that matches its field initializer, so a
 * value equal to that default is left out when writing and comes back from the initializer when
 * reading. Collections are read-only lists created with the object, and the serializer fills them
 * by adding elements.
 */
#pragma warning disable 1591, 0612
#region Designer generated code

using pb = global::ProtoBuf;
using System.Collections.Generic;
using System.ComponentModel;
namespace com.weldanix.corgi.protocol{
	/// <summary>
	/// CombatReq: opponentID is the only required member. The four optional ints are dropped from
	/// the stream when they are zero, so a reader cannot tell an explicit 0 from an absent field.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CombatReq")]
	public class CombatReq
	{
		
		/// <summary>
		/// Has no initializer and no DefaultValue attribute. Because tag 1 is required,
		/// protobuf-net writes it even when it is 0.
		/// </summary>
		private int _opponentID;
		private int _callback = default(int);
		private int _combatType = default(int);
		private int _id = default(int);
		private int _dungeonMasterID = default(int);
		/// <summary>
		/// Tag 1, not the Name, identifies this field in the binary stream; the Name labels it only
		/// in schema text. Changing the number breaks compatibility with peers, while renaming the
		/// property does not. TwosComplement writes a plain varint, so a negative value such as -1
		/// takes ten bytes, while 5 takes one.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"opponentID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int opponentID
		{
			get { return _opponentID; }
			set { _opponentID = value; }
		}
		/// <summary>
		/// DefaultValue(0) makes protobuf-net skip callback when it is 0. On read, the field
		/// initializer then supplies 0 again, so the round trip still yields 0.
		/// </summary>
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"combatType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combatType
		{
			get { return _combatType; }
			set { _combatType = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int id
		{
			get { return _id; }
			set { _id = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dungeonMasterID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int dungeonMasterID
		{
			get { return _dungeonMasterID; }
			set { _dungeonMasterID = value; }
		}
	}
	
	/// <summary>
	/// CombatRes: result is required and is always written. Everything else is optional: reference
	/// members stay null and the follower list stays empty unless the sender fills them. Several
	/// members are sub-messages declared elsewhere in the protocol namespace.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CombatRes")]
	public class CombatRes
	{
		
		private int _result;
		/// <summary>
		/// Held by reference. When null, tag 2 is skipped on write, and it stays null after a read
		/// that finds no tag 2.
		/// </summary>
		private CombatResult _combatRecord = null;
		private int _callback = default(int);
		private int _combatType = default(int);
		private bool _opponentHasFollower = default(bool);
		/// <summary>
		/// A byte array is written length-prefixed, byte for byte. When it is null, the default in
		/// the DefaultValue attribute applies and tag 6 is skipped.
		/// </summary>
		private byte[] _guid = null;
		/// <summary>
		/// Readonly and created here, so follower is never null. protobuf-net reads repeated tag 7
		/// by adding each element to this same list, and an empty list writes nothing.
		/// </summary>
		private readonly System.Collections.Generic.List<MasterFollowerUnit> _follower = new System.Collections.Generic.List<MasterFollowerUnit>();
		private int _additionPlayerID = default(int);
		private SocialUnit _dungeonOwner = null;
		private DungeonReward _dungeonReward = null;
		private int _titleID = default(int);
		private long _originalHP = default(long);
		private GuildCombat _guildCombat = null;
		private bool _opponentHasMaster = default(bool);
		/// <summary>
		/// Required, so result is written even when it equals 0. This differs from the response
		/// classes further down, where result is optional.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"combatRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public CombatResult combatRecord
		{
			get { return _combatRecord; }
			set { _combatRecord = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"combatType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int combatType
		{
			get { return _combatType; }
			set { _combatType = value; }
		}
		/// <summary>
		/// A bool with DataFormat.Default is written as a varint 0 or 1. With DefaultValue(false),
		/// only true ever reaches the stream.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"opponentHasFollower", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool opponentHasFollower
		{
			get { return _opponentHasFollower; }
			set { _opponentHasFollower = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"guid", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public byte[] guid
		{
			get { return _guid; }
			set { _guid = value; }
		}
		/// <summary>
		/// The property has a getter only, so the serializer must add into the existing list.
		/// Callers should Add or Clear rather than replace it. Each element is written as its own
		/// tagged, length-prefixed sub-message.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, Name=@"follower", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<MasterFollowerUnit> follower
		{
			get { return _follower; }
		}
		
		[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"additionPlayerID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int additionPlayerID
		{
			get { return _additionPlayerID; }
			set { _additionPlayerID = value; }
		}
		[global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"dungeonOwner", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public SocialUnit dungeonOwner
		{
			get { return _dungeonOwner; }
			set { _dungeonOwner = value; }
		}
		[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"dungeonReward", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public DungeonReward dungeonReward
		{
			get { return _dungeonReward; }
			set { _dungeonReward = value; }
		}
		[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"titleID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int titleID
		{
			get { return _titleID; }
			set { _titleID = value; }
		}
		/// <summary>
		/// ZigZag maps small negative values to small varints: -1 becomes 1 and 1 becomes 2 before
		/// encoding, so -1 takes one byte instead of ten. The peer must also read tag 12 as ZigZag.
		/// A plain two's-complement reader would see the encoded 1 where -1 was sent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"originalHP", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long originalHP
		{
			get { return _originalHP; }
			set { _originalHP = value; }
		}
		/// <summary>
		/// A nested GuildCombat sub-message at tag 13. It stays null and is omitted unless it is
		/// set.
		/// </summary>
		[global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"guildCombat", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuildCombat guildCombat
		{
			get { return _guildCombat; }
			set { _guildCombat = value; }
		}
		[global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"opponentHasMaster", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool opponentHasMaster
		{
			get { return _opponentHasMaster; }
			set { _opponentHasMaster = value; }
		}
	}
	
	/// <summary>
	/// CombatResult: mapID and combatRecord are required. Four repeated lists carry the per-player
	/// and per-action data. The Result entries use the nested class declared at the end of this
	/// class.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CombatResult")]
	public class CombatResult
	{
		
		private int _mapID;
		/// <summary>
		/// Repeated tag 2 grows by Add during deserialization. Merging into an instance that
		/// already holds entries therefore appends to them instead of replacing them.
		/// </summary>
		private readonly List<PlayerData> _playerDatas = new List<PlayerData>();
		private readonly List<CombatAttribute> _playerCombatAttribs = new List<CombatAttribute>();
		private readonly List<ActionRecord> _matchinActions = new List<ActionRecord>();
		/// <summary>
		/// Has no initializer, so combatRecord starts out null even though tag 5 is marked
		/// required.
		/// </summary>
		private CombatRecord _combatRecord;
		/// <summary>
		/// Result here resolves to the nested CombatResult.Result class below, because the nested
		/// type takes precedence in C# name lookup.
		/// </summary>
		private readonly System.Collections.Generic.List<Result> _results = new System.Collections.Generic.List<Result>();
		private Levelup _levelup = null;
		
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mapID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int mapID
		{
			get { return _mapID; }
			set { _mapID = value; }
		}
		[global::ProtoBuf.ProtoMember(2, Name=@"playerDatas", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<PlayerData> playerDatas
		{
			get { return _playerDatas; }
		}
		
		[global::ProtoBuf.ProtoMember(3, Name=@"playerCombatAttribs", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<CombatAttribute> playerCombatAttribs
		{
			get { return _playerCombatAttribs; }
		}
		
		[global::ProtoBuf.ProtoMember(4, Name=@"matchinActions", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<ActionRecord> matchinActions
		{
			get { return _matchinActions; }
		}
		
		/// <summary>
		/// IsRequired exempts tag 5 from default-value skipping. It is written as a length-prefixed
		/// sub-message with DataFormat.Default.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"combatRecord", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public CombatRecord combatRecord
		{
			get { return _combatRecord; }
			set { _combatRecord = value; }
		}
		[global::ProtoBuf.ProtoMember(6, Name=@"results", DataFormat = global::ProtoBuf.DataFormat.Default)]
		public List<Result> results
		{
			get { return _results; }
		}
		
		/// <summary>
		/// An optional Levelup sub-message at tag 7. Absent means null.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"levelup", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Levelup levelup
		{
			get { return _levelup; }
			set { _levelup = value; }
		}

		/// <summary>
		/// Result: one entry of the results list. Every member is optional, so a zero, false or
		/// null value is dropped on write and comes back from its initializer on read.
		/// </summary>
		[global::ProtoBuf.ProtoContract(Name=@"Result")]
		public class Result
		{
			
			/// <summary>
			/// An entry for playerIndex 0 carries no tag 1 at all, because 0 is the default.
			/// Readers still get 0 from the initializer.
			/// </summary>
			private int _playerIndex = default(int);
			private bool _isWinner = default(bool);
			private int _expGain = default(int);
			private int _moneyGain = default(int);
			private int _dropMoney = default(int);
			private ActionRecord _endAction = null;
			private int _validDamageCount = default(int);
			private int _leftHP = default(int);
			/// <summary>
			/// A readonly list for repeated tag 9. It is filled by Add on read and is never null.
			/// </summary>
			private readonly System.Collections.Generic.List<CombatCostConsumable> _costConsumables = new System.Collections.Generic.List<CombatCostConsumable>();
			private int _skillStoneGain = default(int);
			private int _dropSkillStone = default(int);
			[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"playerIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int playerIndex
			{
				get { return _playerIndex; }
				set { _playerIndex = value; }
			}
			[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"isWinner", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(bool))]
			public bool isWinner
			{
				get { return _isWinner; }
				set { _isWinner = value; }
			}
			[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"expGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int expGain
			{
				get { return _expGain; }
				set { _expGain = value; }
			}
			[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"moneyGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int moneyGain
			{
				get { return _moneyGain; }
				set { _moneyGain = value; }
			}
			[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"dropMoney", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int dropMoney
			{
				get { return _dropMoney; }
				set { _dropMoney = value; }
			}
			/// <summary>
			/// DefaultValue(default(ActionRecord)) is null for this reference-typed field, matching
			/// the initializer. An absent endAction therefore reads back as null.
			/// </summary>
			[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"endAction", DataFormat = global::ProtoBuf.DataFormat.Default)]
			[global::System.ComponentModel.DefaultValue(default(ActionRecord))]
			public ActionRecord endAction
			{
				get { return _endAction; }
				set { _endAction = value; }
			}
			[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"validDamageCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int validDamageCount
			{
				get { return _validDamageCount; }
				set { _validDamageCount = value; }
			}
			/// <summary>
			/// leftHP is an int, so it holds only the Int32 range, unlike the long originalHP in
			/// CombatRes.
			/// </summary>
			[global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"leftHP", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int leftHP
			{
				get { return _leftHP; }
				set { _leftHP = value; }
			}
			[global::ProtoBuf.ProtoMember(9, Name=@"costConsumables", DataFormat = global::ProtoBuf.DataFormat.Default)]
			public List<CombatCostConsumable> costConsumables
			{
				get { return _costConsumables; }
			}

			[global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"skillStoneGain", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int skillStoneGain
			{
				get { return _skillStoneGain; }
				set { _skillStoneGain = value; }
			}
			[global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"dropSkillStone", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
			[global::System.ComponentModel.DefaultValue(default(int))]
			public int dropSkillStone
			{
				get { return _dropSkillStone; }
				set { _dropSkillStone = value; }
			}
		}
		
	}
	
	/// <summary>
	/// CombatTimes pairs an accountID with a times count. Both are optional, so a record with both
	/// at 0 serializes to zero bytes.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CombatTimes")]
	public class CombatTimes
	{
		
		private int _accountID = default(int);
		private int _times = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"accountID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int accountID
		{
			get { return _accountID; }
			set { _accountID = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"times", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int times
		{
			get { return _times; }
			set { _times = value; }
		}
	}
	
	/// <summary>
	/// ComplementFollowerAtWorkReq: four optional ints. A workID or slotIndex of 0 is
	/// indistinguishable on the wire from a missing field.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ComplementFollowerAtWorkReq")]
	public class ComplementFollowerAtWorkReq
	{
		
		private int _callback = default(int);
		private int _workID = default(int);
		private int _followerAccount = default(int);
		private int _slotIndex = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"workID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int workID
		{
			get { return _workID; }
			set { _workID = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"followerAccount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int followerAccount
		{
			get { return _followerAccount; }
			set { _followerAccount = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"slotIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int slotIndex
		{
			get { return _slotIndex; }
			set { _slotIndex = value; }
		}
	}
	
	/// <summary>
	/// In this response, result is optional. A result of 0 is not written and reads back as 0 from
	/// the initializer.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ComplementFollowerAtWorkRes")]
	public class ComplementFollowerAtWorkRes
	{
		
		private int _result = default(int);
		private int _callback = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
	}
	
	/// <summary>
	/// ConfirmInviteJoinGuildReq: messageID is a ZigZag long, while the int fields use plain
	/// two's-complement varints.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ConfirmInviteJoinGuildReq")]
	public class ConfirmInviteJoinGuildReq
	{
		
		private int _callback = default(int);
		private int _guildID = default(int);
		/// <summary>
		/// false is the default and is omitted, so only an isConfirmed value of true appears on the
		/// wire.
		/// </summary>
		private bool _isConfirmed = default(bool);
		private long _messageID = default(long);
		private int _avatarID = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"guildID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int guildID
		{
			get { return _guildID; }
			set { _guildID = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isConfirmed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isConfirmed
		{
			get { return _isConfirmed; }
			set { _isConfirmed = value; }
		}
		/// <summary>
		/// Tag 4 uses ZigZag, so the peer must decode it as a signed zigzag value, as with
		/// originalHP.
		/// </summary>
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"messageID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long messageID
		{
			get { return _messageID; }
			set { _messageID = value; }
		}
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"avatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int avatarID
		{
			get { return _avatarID; }
			set { _avatarID = value; }
		}
	}
	
	/// <summary>
	/// ConfirmInviteJoinGuildRes carries a Guild sub-message at tag 3. It stays null when absent.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ConfirmInviteJoinGuildRes")]
	public class ConfirmInviteJoinGuildRes
	{
		
		private int _callback = default(int);
		private int _result = default(int);
		private Guild _guild = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guild", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public Guild guild
		{
			get { return _guild; }
			set { _guild = value; }
		}
	}
	
	/// <summary>
	/// ConfirmJoinGuildReq puts isConfirmed and messageID at tags 3 and 4, as
	/// ConfirmInviteJoinGuildReq does, but has avatarID at tag 2 where that class has guildID. Tags
	/// are per class, so the two messages cannot be read as each other.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ConfirmJoinGuildReq")]
	public class ConfirmJoinGuildReq
	{
		
		private int _callback = default(int);
		private int _avatarID = default(int);
		private bool _isConfirmed = default(bool);
		private long _messageID = default(long);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatarID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int avatarID
		{
			get { return _avatarID; }
			set { _avatarID = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"isConfirmed", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(default(bool))]
		public bool isConfirmed
		{
			get { return _isConfirmed; }
			set { _isConfirmed = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"messageID", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		[global::System.ComponentModel.DefaultValue(default(long))]
		public long messageID
		{
			get { return _messageID; }
			set { _messageID = value; }
		}
	}
	
	/// <summary>
	/// ConfirmJoinGuildRes returns a GuildUnit sub-message at tag 3. Absent means null.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"ConfirmJoinGuildRes")]
	public class ConfirmJoinGuildRes
	{
		
		private int _callback = default(int);
		private int _result = default(int);
		private GuildUnit _guildUnit = null;
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"guildUnit", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue(null)]
		public GuildUnit guildUnit
		{
			get { return _guildUnit; }
			set { _guildUnit = value; }
		}
	}

	/// <summary>
	/// Consumable: every member is required, so all four are written on every serialization, zeros
	/// included. durationTime is a ZigZag long.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"Consumable")]
	public class Consumable
	{
		
		/// <summary>
		/// Required fields carry no initializer or DefaultValue. They start at 0, and 0 is still
		/// written.
		/// </summary>
		private int _consumableID;
		private int _amount;
		private int _durationType;
		private long _durationTime;
		[global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"consumableID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int consumableID
		{
			get { return _consumableID; }
			set { _consumableID = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"amount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int amount
		{
			get { return _amount; }
			set { _amount = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"durationType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public int durationType
		{
			get { return _durationType; }
			set { _durationType = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"durationTime", DataFormat = global::ProtoBuf.DataFormat.ZigZag)]
		public long durationTime
		{
			get { return _durationTime; }
			set { _durationTime = value; }
		}
	}

	/// <summary>
	/// CreateAccountReq: each string field's initializer matches its DefaultValue attribute. A
	/// string left unchanged is therefore skipped on write and restored by the initializer on read.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CreateAccountReq")]
	public class CreateAccountReq
	{
		
		private string _name = "";
		private string _password = "";
		private string _email = "";
		private int _callback = default(int);
		private string _UDID = "";
		private string _gameInstanceUDID = "";
		private int _device = default(int);
		/// <summary>
		/// Strings are written length-prefixed as UTF-8, as protobuf defines for string fields.
		/// </summary>
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"password", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string password
		{
			get { return _password; }
			set { _password = value; }
		}
		[global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"email", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string email
		{
			get { return _email; }
			set { _email = value; }
		}
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		/// <summary>
		/// The UDID property keeps its exact casing. Its identity on the wire is tag 5.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"UDID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string UDID
		{
			get { return _UDID; }
			set { _UDID = value; }
		}
		[global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"gameInstanceUDID", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string gameInstanceUDID
		{
			get { return _gameInstanceUDID; }
			set { _gameInstanceUDID = value; }
		}
		/// <summary>
		/// device is an optional int at tag 7. A value of 0 is omitted.
		/// </summary>
		[global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"device", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int device
		{
			get { return _device; }
			set { _device = value; }
		}
	}
	
	/// <summary>
	/// CreateAccountRes: only an optional result and callback, both dropped from the stream when 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CreateAccountRes")]
	public class CreateAccountRes
	{
		
		private int _result = default(int);
		private int _callback = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
	}
	
	/// <summary>
	/// CreateAvatarReq: two repeated int lists without IsPacked. Each element is written under its
	/// own tag, so facades {3, 7} becomes two separate tag-3 entries.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CreateAvatarReq")]
	public class CreateAvatarReq
	{
		
		private string _name = "";
		private int _avatarResID = default(int);
		/// <summary>
		/// Readonly and created here, so facades is never null and is filled by Add on read.
		/// </summary>
		private readonly System.Collections.Generic.List<int> _facades = new System.Collections.Generic.List<int>();
		private int _callback = default(int);
		private readonly System.Collections.Generic.List<int> _additionalFacade = new System.Collections.Generic.List<int>();
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"avatarResID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int avatarResID
		{
			get { return _avatarResID; }
			set { _avatarResID = value; }
		}
		/// <summary>
		/// TwosComplement on a repeated int applies per element: each value is a plain varint, and
		/// a negative one takes ten bytes.
		/// </summary>
		[global::ProtoBuf.ProtoMember(3, Name=@"facades", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> facades
		{
			get { return _facades; }
		}
		
		[global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		/// <summary>
		/// Same layout as facades, but at tag 5. The two lists are independent.
		/// </summary>
		[global::ProtoBuf.ProtoMember(5, Name=@"additionalFacade", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		public List<int> additionalFacade
		{
			get { return _additionalFacade; }
		}
	}
	
	/// <summary>
	/// CreateAvatarRes: an optional result and callback, each omitted when 0.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CreateAvatarRes")]
	public class CreateAvatarRes
	{
		
		private int _result = default(int);
		private int _callback = default(int);
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int result
		{
			get { return _result; }
			set { _result = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
	}
	
	/// <summary>
	/// CreateGuildReq: an optional callback and name. An unchanged name is left out of the stream.
	/// </summary>
	[global::ProtoBuf.ProtoContract(Name=@"CreateGuildReq")]
	public class CreateGuildReq
	{
		
		private int _callback = default(int);
		private string _name = "";
		[global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"callback", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
		[global::System.ComponentModel.DefaultValue(default(int))]
		public int callback
		{
			get { return _callback; }
			set { _callback = value; }
		}
		[global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
		[global::System.ComponentModel.DefaultValue("")]
		public string name
		{
			get { return _name; }
			set { _name = value; }
		}
  }
}
#endregion
