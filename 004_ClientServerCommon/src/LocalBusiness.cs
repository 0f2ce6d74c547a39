/*
 * Answers IBusiness requests from local data only, replying through RequestMgr.Inst.Response with
 * the callback number the caller passed in. Accounts and their player data live in an AccountDB.
 * Initialze reads the AccountDB from GameDefines.lclAccData() and Dispose writes it back, so
 * Initialze has to run before any request and changes reach disk only at Dispose. Login fills
 * myAccID, myAcc and myAccDt, and QueryMyData and CreateAvatar then work on that current account.
 * Many methods answer with empty data or only return true. Combat replays one combat result stored
 * as a local asset.
 */
using System;
using System.IO;
using System.Collections.Generic;

using UnityEngine;

using WeldaNix.ClientClass;
using ClientServerCommon;

public class LocalBusiness : IBusiness
{
	#region Account & password
	/// <summary>
	/// One stored account: its ID, name, password and the player data created for it. The
	/// ProtoMember tag numbers 1 to 4 identify each field in the saved file, so changing them stops
	/// existing files from reading back into the same fields.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="Account")]
	[Serializable]
	protected class Account : ProtoBuf.IExtensible
	{		
		[ProtoBuf.ProtoMember(1, IsRequired = true,  Name=@"id", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int ID
		{
			get { return _id; }
			set { _id = value; }
		}
		private int _id;

		[ProtoBuf.ProtoMember(2, IsRequired = true,  Name=@"acc", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public string Acc
		{
			get { return _acc; }
			set { _acc = value; }
		}
		private string _acc;

		
		[ProtoBuf.ProtoMember(3, IsRequired = true,  Name=@"pwd", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public string Pwd
		{
			get { return _pwd; }
			set { _pwd = value; }
		}
		private string _pwd;
		
		/// <summary>
		/// Read-only property over a list that exists from construction; protobuf-net fills it by
		/// adding to the list the getter returns. LocalBusiness only ever reads entry 0.
		/// </summary>
		[ProtoBuf.ProtoMember(4, Name=@"PlayerDatas", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.List<com.weldanix.corgi.protocol.PlayerData> PlayerDatas
		{
			get { return _playerDatas; }
		}
		private readonly System.Collections.Generic.List<com.weldanix.corgi.protocol.PlayerData> _playerDatas = new System.Collections.Generic.List<com.weldanix.corgi.protocol.PlayerData>();
		
		/// <summary>
		/// Backing store for GetExtensionObject. protobuf-net keeps here any fields in the file
		/// that this contract does not declare, so they are written out again on save instead of
		/// being dropped.
		/// </summary>
		private ProtoBuf.IExtension extensionObject;

		/// <summary>
		/// Parameterless constructor, which protobuf-net uses when it creates accounts while
		/// reading the file.
		/// </summary>
		public Account()
		{

		}
		public Account(int pID, string pAcc, string pPwd)
		{
			_id = pID;
			_acc = pAcc;
			_pwd = pPwd;
		}
	
		#region ProtoBuf IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
		}
		#endregion		
	}

	/// <summary>
	/// The whole saved database: a counter for the next account ID and all accounts keyed by
	/// account name. Keys use the dictionary's default string comparison, so names that differ only
	/// in case are separate accounts.
	/// </summary>
	[ProtoBuf.ProtoContract(Name="AccountDB")]
	[Serializable]
	protected class AccountDB : ProtoBuf.IExtensible
	{
		/// <summary>
		/// Next ID to hand out. It is saved with the accounts, so IDs keep counting up across runs
		/// instead of restarting from 0.
		/// </summary>
		[ProtoBuf.ProtoMember(1, IsRequired = true,  Name=@"IDAcclocator", DataFormat = ProtoBuf.DataFormat.TwosComplement)]
		public int IDAcclocator
		{
			get { return _idAcclocator; }
			set { _idAcclocator = value; }
		}
		private int _idAcclocator;

		[ProtoBuf.ProtoMember(2, Name=@"Accounts", DataFormat = ProtoBuf.DataFormat.Default)]
		public System.Collections.Generic.Dictionary<string, Account> Accounts
		{
			get { return _accounts; }
		}
		private readonly System.Collections.Generic.Dictionary<string, Account> _accounts = new System.Collections.Generic.Dictionary<string, Account>();
		private ProtoBuf.IExtension extensionObject;
		
		/// <summary>
		/// Parameterless constructor used by protobuf-net when reading; a fresh instance has no
		/// accounts and a counter of 0.
		/// </summary>
		public AccountDB()
		{

		}
		#region ProtoBuf IExtensible
		ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
		{
            return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
			
		}
		#endregion
		
		/// <summary>
		/// Returns a copy of the keys in the dictionary's enumeration order, so callers can index
		/// into it by position.
		/// </summary>
		public List<string> GetAccNames()
		{
			return new List<string>(Accounts.Keys);
		}
		/// <summary>
		/// Returns the account only when the name exists and its stored password equals pwd by
		/// ordinal string equality. An unknown name and a wrong password both give null, and a null
		/// acc makes ContainsKey throw.
		/// </summary>
		public Account Login(string acc, string pwd)
		{
			if (Accounts.ContainsKey(acc) == false)
			{
				return null;
			}

			Account account = Accounts[acc];
			if (account.Pwd == pwd)
			{
				return account;
			}
			else
			{
				return null;
			}
		}
		/// <summary>
		/// Returns null when the name is already taken. The ID is read before the post-increment:
		/// with IDAcclocator at 0 the new account gets ID 0 and the counter becomes 1.
		/// </summary>
		public Account Register(string acc, string pwd)
		{
			if (Accounts.ContainsKey(acc))
			{
				return null;
			}
			Accounts[acc] = new Account(IDAcclocator++, acc, pwd);
			return Accounts[acc];			
		}
		/// <summary>
		/// Returns null for an unknown name; unlike Login, it checks no password.
		/// </summary>
		public Account GetAccount(string acc)
		{
			if (Accounts.ContainsKey(acc) == false)
			{
				return null;
			}
			return Accounts[acc];
		}
		/// <summary>
		/// Scans every account, since the dictionary is keyed by name, and returns the first one
		/// with that ID in enumeration order, or null.
		/// </summary>
		public Account GetAccount(int accID)
		{
			foreach(var pair in Accounts)
			{
				if (pair.Value.ID == accID)
				{
					return pair.Value;
				}
			}
			return null;
		}
	}
	
	/// <summary>
	/// Current-session state, set by a successful Login. myAccDt stays null until then, so
	/// QueryMyData and CreateAvatar must follow a successful Login or they dereference null.
	/// </summary>
	protected int myAccID = 0;
	protected string myAcc = null;
	protected Account myAccDt = null;
	/// <summary>
	/// Starts as an empty database and is replaced as a whole by LoadAccounts.
	/// </summary>
	protected AccountDB accDb = new AccountDB();
	// Set once the account file has been read, so an unreadable file is not overwritten at Dispose.
	protected bool accDbLoaded = false;
	#endregion

	public LocalBusiness()
	{
		
	}
	#region IBusiness Interface
	/// <summary>
	/// Must run before account requests, because a successful load replaces accDb and drops
	/// anything registered earlier.
	/// </summary>
	public void Initialze()
	{
		LoadAccounts();
	}
	/// <summary>
	/// The only point where the database reaches disk, so accounts and avatars created this session
	/// are lost if Dispose is not called.
	/// </summary>
	public void Dispose()
	{
		SaveAccounts();
	}
	public void Update()
	{
	}
	public bool QueryManifest(string authServerHostName, int port, int resourceVersion, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int channelID, int callback)
	{
		// Always answers with 0 and an empty string, whatever version numbers are passed in.
		RequestMgr.Inst.Response(new CheckVersionResponse(callback, 0, string.Empty));
		return true;
	}
	public bool CreatAccount(string authSrvHost, int authSrvPort, string acc, string udid, string gameInstanceUDID, int platformType, int callback)
	{
		// Login with an empty password finds the name only when that account's password is empty,
		// which is how accounts made here are stored. A name held with any other password falls
		// through to Register, which returns null for it, so the caller gets "Failed to create
		// account." instead of "Account has existed."
		var account = this.accDb.Login(acc, string.Empty);
		if (account != null)
		{
			RequestMgr.Inst.Response(new CreateAccountResponse(callback, "Account has existed."));
			return true;
		}
		// New accounts get an empty password, so Login later succeeds for them only with an empty
		// pwd.
		account = this.accDb.Register(acc, string.Empty);
		if (account == null)
		{
			RequestMgr.Inst.Response(new CreateAccountResponse(callback, "Failed to create account."));
			return true;
		}
		RequestMgr.Inst.Response(new CreateAccountResponse(callback));
		return true;
	}
	public bool Login(string srvIP, int srvPort, string acc, string pwd, int ver, string udid, string gameInstanceUDID, string deviceType, string osVersion, int platformType, int callback)
	{
		// Set before the password check. After a failed attempt, myAcc holds the tried name while
		// myAccID and myAccDt keep the values of the last successful login.
		this.myAcc = acc;
		var account = this.accDb.Login(acc, pwd);
		if (account == null)
		{
			RequestMgr.Inst.Response(new LoginResponse(callback, "Failed to login: wrong acc or pwd.", string.Empty, string.Empty));
			return true;
		}
		this.myAccID = account.ID;
		this.myAccDt = account;
		RequestMgr.Inst.Response(new LoginResponse(1, callback));
		return true;
	}
	public bool QQLogin(string authServerHostName, int port, long qq, byte[] sigKey, int sex, int age, int fadeID, string nickName, string displayName, List<int> qqPriviledge, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int platformType, int callback)
	{
		return true;
	}
	public bool FacebookLogin(string authServerHostName, int port, long id, string token, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int platformType, int callback)
	{
		return true;
	}
	public bool Logout(int callback)
	{
		return true;
	}
	public bool SendAPNToken(byte[] token, int callback)
	{
		return true;
	}
	public bool ChooseProficient(int proficientType, int callback)
	{
		// Answers with no weapons and a default AvatarProperty; nothing about the account changes.
		RequestMgr.Inst.Response(new ChooseProficientResponse(callback, new List<Weapon>(), new AvatarProperty()));
		return true;
	}
	public bool TrainPlayerProperty(int trainType, bool isSave, List<DeltaValue> deltaValues, int callback)
	{
		return true;
	}
	public bool QueryMyData(int callback)
	{
		PlayerData playerData = null;
		// Uses only the first player data of the logged-in account. With none yet, the response
		// carries a null PlayerData, and the name sent is myAcc as the last Login call left it.
		if (this.myAccDt.PlayerDatas.Count > 0)
		{
			playerData = new PlayerData();
			playerData.fromProtobufClass(this.myAccDt.PlayerDatas[0]);
		}
		RequestMgr.Inst.Response(new QueryMyDataResponse(callback, this.myAcc, string.Empty, playerData));
		return true;
	}
	public bool QueryInitData(int callback)
	{
		// Answers with a freshly built InitData and nothing taken from the account.
		RequestMgr.Inst.Response(new QueryInitDataResponse(callback, new InitData()));
		return true;
	}
	/// <summary>
	/// Builds a level-1 avatar in memory for the logged-in account and appends it to
	/// myAccDt.PlayerDatas, where it is saved only at Dispose. Each call appends another entry, but
	/// the other methods read only entry 0, so a second avatar is never returned.
	/// </summary>
	public bool CreateAvatar(string avatarName, int avatarResType, List<int> facades, List<int> additionalFacades, int callback)
	{
		var playerData = new PlayerData();
		playerData.AccountID = this.myAccID;
		var attrib = new AvatarAttribute();
		attrib.Level = 1;
		var social = new SocialUnit();
		var iconCnt = ConfigDatabase.avatarIconConfig.GetIconCountInAvatarResType(avatarResType);
		if (iconCnt > 0)
		{
			// Random.Range with int arguments excludes the upper bound, so with 4 icons the index
			// is 0 to 3. With no icons this step is skipped and KodIconID keeps its default.
			social.KodIconID = ConfigDatabase.avatarIconConfig.GetIconCountInAvatarResTypeByIndex(avatarResType, UnityEngine.Random.Range(0, iconCnt)).ID;
		}
		social.KodName = avatarName;
		// Empty, as the wire's defaults give them.
		social.ThirdPartyName = string.Empty;
		social.ThirdPartyIcon = string.Empty;
		social.Level = 1;
		social.WinCount = 0;
		social.WeaponList = new List<DisplayWeapon>();
		var avatarDt = new AvatarData();
		// The avatar takes the account's ID, the same number QueryPlayerData looks accounts up by.
		avatarDt.AvatarID = playerData.AccountID;
		avatarDt.AvatarResType = avatarResType;
		// Every chosen facade is marked both default and equipped, and never runs out (-1).
		foreach (var eachFacade in facades)
		{
			var fd = new Facade();
			fd.FacadeID = eachFacade;
			fd.IsDefault = true;
			fd.IsEquipped = true;
			fd.RemainTime = -1;
			avatarDt.Facades.Add(fd);
		}
		avatarDt.AvatarAttrib = attrib;
		avatarDt.SocialUnit = social;
		avatarDt.MasterFollowerUnit = new MasterFollowerUnit();
		playerData.AvatarData = avatarDt;
		// Converted to the protobuf form because that is what Account stores and what SaveAccounts
		// writes.
		this.myAccDt.PlayerDatas.Add(playerData.toProtobufClass());
		RequestMgr.Inst.Response(new CreateAvatarResponse(callback));
		return true;
	}
	public bool QueryPlayerData(int accountID, int combatData, int callback)
	{
		// Looks the account up by ID and returns its first avatar. A missing account and an
		// account with no avatar both get the same failure message.
		var account = this.accDb.GetAccount(accountID);
		if (account == null || account.PlayerDatas.Count == 0)
		{
			RequestMgr.Inst.Response(new QueryPlayerDataResponse(callback, string.Format(" Failed to query player data, not found account: {0}", accountID)));
			return true;
		}
		var player = new PlayerData();
		player.fromProtobufClass(account.PlayerDatas[0]);
		RequestMgr.Inst.Response(new QueryPlayerDataResponse(callback, player));
		return true;
	}
	public bool QueryOpponents(int listID, int callback)
	{
		var socials = new List<SocialUnit>();
		// Walks from a random start to the end of the name list only. With 5 names and a start of
		// 3, only names 3 and 4 are checked, so the result can hold anything from none to every
		// avatar. Accounts with no avatar are skipped, and the current account is not left out.
		var accounts = this.accDb.GetAccNames();
		if (accounts.Count > 0)
		{
			var randomStartIdx = UnityEngine.Random.Range(0, accounts.Count);
			for (int i = randomStartIdx; i < accounts.Count; i++)
			{
				if (this.accDb.GetAccount(accounts[i]).PlayerDatas.Count <= 0)
				{
					continue;
				}
				var player = new PlayerData();
				player.fromProtobufClass(this.accDb.GetAccount(accounts[i]).PlayerDatas[0]);
				socials.Add(player.AvatarData.SocialUnit);
			}
		}
		
		RequestMgr.Inst.Response(new QueryOpponentResponse(callback, socials));
		return true;
	}
	/// <summary>
	/// Ignores the opponent and replays the one combat result saved as a local asset. A missing or
	/// unreadable asset is logged and answered with a failure, and in that case this is the only
	/// method in the class that returns false.
	/// </summary>
	public bool Combat(int recordID, int opponentID, int combatType, int dungeonMasterID, int callback)
	{
		com.weldanix.corgi.protocol.CombatResult pbCombatResult = null;
		try
		{
			// The path joins GameDefines.localDataPath and the file name from the game constants
			// config; ResWrapper.LoadBinaryAsset reads it.
			var path = GameDefines.localDataPath + "/" + ClientServerCommon.ConfigDatabase.gameConstantsConfig.LocalCombatRecord;
			Debug.Log("Loading local battle data : " + path);
			using(var ms = new System.IO.MemoryStream(ResWrapper.LoadBinaryAsset(path)))
			{
				pbCombatResult = ProtoBuf.Serializer.Deserialize<com.weldanix.corgi.protocol.CombatResult>(ms);
			}
		}
		catch (Exception e)
		{
			// Any failure, from loading the asset to parsing it, ends here and leads to the
			// failure response below.
			Debug.LogError(e.Message);
			pbCombatResult = null;
		}
		if (pbCombatResult == null)
		{
			RequestMgr.Inst.Response(new CombatResponse(callback, "Failed to load local battle data."));
			return false;
		}

		var combatResult = new WeldaNix.ClientClass.CombatResult();
		combatResult.FromProtoBufClass(pbCombatResult);
		// Each call gets a fresh Guid, so repeated replays of the same asset never share a combat
		// Guid.
		RequestMgr.Inst.Response(new CombatResponse(
			callback, combatType, combatResult, false, System.Guid.NewGuid()
			, new List<MasterFollowerUnit>(), 0, null, null, 0, null ));
		return true;
	}
	public bool QueryCombatRecord(System.Guid combatGuid, int callback)
	{
		return true;
	}
	public bool AddCombatBonus(int bouns, int skillStone, int callback)
	{
		// Acknowledges with a GenericResponse; the bonus and skill stone values are not stored.
		RequestMgr.Inst.Response(new GenericResponse(callback));
		return true;
	}
	public bool SynchronizeMoney(int callback)
	{
		return true;
	}
	public bool BuyPoint(int pointType, int callback)
	{
		return true;
	}
	public bool EquipWeapon(System.Guid newWeaponGuid, int callback)
	{
		return true;
	}
	public bool RaffleWeapon(int specificWeaponID, int raffleType, int level, int callback)
	{
		return true;
	}
	public bool ReplaceWeapon(System.Guid oldWeaponGuid, System.Guid newWeaponGuid, int callback)
	{
		return true;
	}
	#region Avatar Apperance
	public bool ChangeFacade(List<int> facadesID, int callback)
	{
		return true;
	}
	public bool QueryFacadeGoodsList(int avatarLv, List<int> facadeIdList, int callBack)
	{
		return true;
	}
	public bool SellFacade(int facadeId, int callBack)
	{
		return true;
	}
	#endregion

	public bool UnequipWeapon(System.Guid weaponGuid, int callback)
	{
		return true;
	}
	public bool FuseWeapon(System.Guid baseWeapon, System.Guid fusionWeapon, int fusionMaterial, int randomIdx, int callback)
	{
		return true;
	}
	public bool SharpenWeapon(System.Guid weapon, int sharpenStoneID, long sharpenStoneTime, int callback)
	{
		return true;
	}
	public bool QueryWeaponCategoryList(int callback)
	{
		// Answers with an empty list, so the caller gets a response with no entries.
		RequestMgr.Inst.Response(new QueryWeaponCategoryResponse(callback, new List<WeaponCategory>()));
		return true;
	}
	public bool QueryGoodsList(int callback)
	{
		RequestMgr.Inst.Response(new QueryGoodsListResponse(callback, new List<Goods>()));
		return true;
	}
	public bool ExchangeGameMoney(int callBack)
	{
		return true;
	}
	public bool ApplePurchase(byte[] paymentTransactionReceipt, int callback)
	{
		return true;
	}

	public bool ApplePurchaseTest(int goodsID, int count, int callback)
	{
		return true;
	}

	public bool BuyGoods(int goodsID, int count, int price, int callback)
	{
		return true;
	}

	public bool QueryFriendList(int callback)
	{
		// Both lists in the response are null rather than empty.
		RequestMgr.Inst.Response(new QueryFriendListResponse(callback, null, null));
		return true;
	}
	public bool AddFriend(string friendName, int callback)
	{
		return true;
	}
	public bool ReportAddingQQFriend(int friendCount, int callback)
	{
		return true;
	}
	public bool ReportSendingMicroblog(int callback)
	{
		return true;
	}
	public bool UseConsumable(int consumableID, int callback)
	{
		return true;
	}

	public bool DenyFriend(int friendAccountID, int callback)
	{
		return true;
	}
	public bool AcceptFriend(int friendAccountID, int callback)
	{
		return true;
	}
	public bool RemoveFriend(int friendID, int callBack)
	{
		return true;
	}
	public bool UpdateFacebookInfo(long facebookUID, string token, int callback)
	{
		return true;
	}

	public bool UpdateFacebookFriends(List<long> friendsFacebookUID, int callback)
	{
		return true;
	}
	public bool UpdatePassword(string newPwd, int callBack)
	{
		return true;
	}
	public bool setEmail(string emails, int callBack)
	{
		return true;
	}
	public bool UpdateName(string name, int callBack)
	{
		return true;
	}
	public bool RefreshWeaponSkill(int currencyType, System.Guid weaponGuid, int lockedNumber, int callBack){
		return true;
	}
	public bool SaveWeaponSkill(System.Guid weaponGuid, List<int> skillIDs, int callBack){
		return true;
	}
	public bool SetReferrerCode(string refercode, int callBack)
	{
		return true;
	}

	public bool QueryRankList(int type, int callback)
	{
		// Echoes the requested rank type back with an empty list.
		RequestMgr.Inst.Response(new QueryRankListResponse(callback, type, new List<RankUnit>()));
		return true;
	}
	#region Follower
	public bool AddFollowerSlot(int callback)
	{
		return true;
	}
	public bool RecruitFollower(System.Guid guid, int opponentAccountID, int followerAccountID, long timeDuration, int callback)
	{
		return true;
	}
	public bool RemoveFollower(int followerAccountID, int callback)
	{
		return true;
	}
	public bool GatherFollowerWork(int followerAccountID, int callback)
	{
		return true;
	}
	public bool StealFollowerWork(int masterAccountID, int followerAccountID, int callback)
	{
		return true;
	}
	public bool QuerFollowerWorkInfo(int masterAccountID, int callback)
	{

		return true;
	}
	#endregion
	#region Combat Message
	public bool QueryCombatMessageList(int callback)
	{
		RequestMgr.Inst.Response(new QueryCombatMessageListResponse(callback, new List<CombatMessage>()));
		return true;
	}
    #endregion
    #region Chat

    public bool Chat(int accountID, string content, int chatType, int callback)
    {
        return true;
    }

    public bool EnterWorldChatChannel(bool entered, int callback)
    {
        return true;
    }

    public bool EnterGuildChatChannel(bool entered, int guildID, int callback)
    {
        return true;
    }
    #endregion
	#region Skill
	public bool AddSkill(System.Guid weapon, int skillStoneID, int callback)
	{
		return true;
	}
	public bool RemoveSkill(System.Guid weapon, int skillStoneID, int callback)
	{
		return true;
	}

	public bool UpgradeSkill(int skillID, bool isVipLevelUp, int callback)
	{
		return true;
	}
	#endregion
	#region Equipment Upgrade
	public bool UpgradeEquipmentLevel(System.Guid guid, int callback)
	{
		return true;
	}
	public bool UpgradeEquipmentQuality(System.Guid guid, int callback)
	{
		return true;
	}
	public bool FillUpgradeEquipmentQualityMaterial(System.Guid guid, List<DeltaValue> valueList, int callback)
	{
		return true;
	}

	#endregion
	#region Equipment Inherit

	public bool SellEquipment(System.Guid guid, int callback)
	{
		return true;
	}

	public bool SellConsumable(int consumableID, int callback)
	{
		return true;
	}

	public bool InheritEquipment(System.Guid inheritGuid, System.Guid beInheritGuid, int callback)
	{
		return true;
	}
	#endregion
	#region Quest
	public bool QueryQuest(int callback)
	{
		// Quest queries here all answer with empty quest lists; the story and help variants also
		// send an empty ID list.
		RequestMgr.Inst.Response(new QueryJobQuestResponse(callback, new List<Quest>()));
		return true;
	}
	public bool QueryStoryQuest(int callback)
	{
		RequestMgr.Inst.Response(new QueryStoryQuestResponse(callback, new List<Quest>(), new List<int>()));
		return true;
	}
	public bool UpdateQuestNewFlag(int questID, int callback)
	{
		return true;
	}
	public bool FinishStoryQuest(int questID, System.Guid guid, int callback)
	{
		return true;
	}
	public bool DoJobQuest(int questID, int completePercentage, long questPointTime, int remainingQuestPoint, int callback)
	{
		return true;
	}
	public bool QueryHelpQuestList(int callback)
	{
		RequestMgr.Inst.Response(new QueryHelpQuestResponse(callback, new List<Quest>(), new List<int>()));
		return true;
	}
	public bool UpdateHelpQuest(int questID, int percentage, bool finished, int callback)
	{
		return true;
	}
	#endregion
	#region Announcement 
	public bool QueryAnnouncementList(int callback)
	{
		// Answers with no announcements and both flags false.
		RequestMgr.Inst.Response(new QueryAnnouncementListResponse(callback, new List<Announcement>(), false, false));
		return true;
	}
	public bool AddCombatMessageContent(System.Guid guid, string content, int callback)
	{
		// Acknowledges without storing the content.
		RequestMgr.Inst.Response(new GenericResponse(callback));
		return true;
	}
	public bool UpdateChallengeMessage(string message, int callback)
	{
		return true;
	}
	#endregion
	#region AvatarStatistics
	public bool QueryAvatarStatistics(int callback)
	{
		RequestMgr.Inst.Response(new QueryAvatarStatisticsResponse(callback, new List<AvatarStatistics>()));
		return true;
	}
	public bool UpdateAvatarStatistics(List<AvatarStatistics> avatarStatisticsList, int callback)
	{
		return true;
	}
	#endregion

	#region ResetDungeon
	public bool ResetDungeon (int dungeonId, int resetType, int callBack)
	{
		return true;
	}
	#endregion

	#region TST income:铜钱副本分成
	public bool GetDungeonOwnerMoney(int callBack)
	{
		return true;
	}
	public bool QueryDungeonOwnerMoney(int callBack)
	{
		return true;
	}
	#endregion

	#region Tournament
	public bool QueryTournament(int tournamentID, int callBcack)
	{
		return true;
	}
	public bool ApplyTournament(int levelID, int gameMoneyWager, int realMoneyWager, bool buffOpen, int callBack)
	{
		return true;
	}
	public bool GetTournamentWager (int callBack)
	{
		return true;
	}
	#endregion
	#region Guild

	public bool QueryGuild(string name, int callBack)
	{
		return true;
	}

	public bool CreateGuild(string unionName, int callBack)
	{
		return true;
	}

	public bool ApplyJoinGuild(int guildID, int callBack)
	{
		return true;
	}

	public bool InviteJoinGuild(int avatarID, int callBack)
	{
		return true;
	}

	public bool InitiativeQuitGuild(int callBack)
	{
		return true;
	}

	public bool PassitiveQuitGuild(int avaterID, int callBack)
	{
		return true;
	}

	public bool DonateItemToUnion(int itemID, int itemCount, int callBack)
	{
		return true;
	}

	public bool EditGuildDeclaration(string contents, int callBack)
	{
		return true;
	}

	public bool OpenProtectFollower(int callBack)
	{
		return true;
	}

	public bool ConfirmJoinGuild(int avatarId, bool confirmed, long messageID, int callBack)
	{
		return true;
	}

	public bool AppointPost(int avaterID, int authorityID, int callBack)
	{
		return true;
	}

	public bool ConfirmInviteJoinGuild(int guildID, bool isConfirmed, long messageId, int avatarID, int callback)
	{
		return true;
	}

	public bool GetGuildMonsterReward(int callBack)
	{
		return true;
	}
	#endregion

	#region DailyTask

	public bool UpdateDailyTask(int step, int callBack)
	{
		return true;
	}
	#endregion
	#endregion

	#region private methods
	/// <summary>
	/// Returns null for every account ID.
	/// </summary>
	protected PlayerData GetPlayer(int accID)
	{
		return null;
	}
	/// <summary>
	/// Returns a PlayerData with nothing set.
	/// </summary>
	protected PlayerData NewPlayer()
	{
		var dt = new PlayerData();
		
		return dt;
	}
	protected void LoadAccounts()
	{
		try
		{
			Debug.Log("Load: " + GameDefines.lclAccData());
			// OpenOrCreate creates an empty file on first run, and an empty file reads as a
			// database with no accounts. If reading throws, the error is only logged, accDb
			// keeps its previous value, which at start is the empty database from the field
			// initializer, and SaveAccounts leaves the file as it is.
			using(var stream = System.IO.File.Open(GameDefines.lclAccData(), FileMode.OpenOrCreate))
			{
				// Replaces the whole database, IDAcclocator included, so new IDs continue from the
				// saved counter.
				this.accDb = ProtoBuf.Serializer.Deserialize<AccountDB>(stream);
			}
			// Reached only when reading succeeded; SaveAccounts writes only after this flag is
			// set.
			this.accDbLoaded = true;
		}
		catch (System.Exception e)
		{
			Debug.LogError(e.Message);
		}
	}
	protected void SaveAccounts()
	{
		if (!this.accDbLoaded)
			return;
		try
		{
			Debug.Log("Save: " + GameDefines.lclAccData());
			// Writes the whole database over the old file. A failure is only logged and is not
			// reported to the caller.
			using(var stream = System.IO.File.Open(GameDefines.lclAccData(), FileMode.Create))
			{
				// Serializes accDb as it is at that moment, including accounts and avatars added
				// in memory since loading.
				ProtoBuf.Serializer.Serialize<AccountDB>(stream, this.accDb);
			}
		}
		catch (System.Exception e)
		{
			Debug.LogError(e.Message);
		}
	}
	#endregion
}
