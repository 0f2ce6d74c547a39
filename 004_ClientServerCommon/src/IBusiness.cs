/*
 * Declares the business-layer contract that the logic layer calls. It has an Initialze, per-frame
 * Update and Dispose lifecycle, plus a long set of service requests covering manifest and login,
 * combat, weapons and equipment, friends, shop and purchases, followers, chat, quests, dungeons,
 * tournaments and guilds. Every service method returns bool and takes an int callback as its last
 * parameter, so a caller passes a callback value with each request. The login-style calls share
 * the same device-identifying strings: udid, gameInstanceUDID, deviceType and osVersion.
 */
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;

public interface IBusiness
{
    /// <summary>
    /// 业务层的启动代码, 将逻辑层的参数传至业务层.
    /// </summary>
    void Initialze();

    /// <summary>
    /// 业务层的销毁代码
    /// </summary>
    void Dispose();

    /// <summary>
    /// 某些业务需要在Update()刷新用
    /// </summary>
    void Update();        
    
	#region global service
		
    /// <summary>
    /// Takes the auth server's host name and port, and carries both a resourceVersion and a version
    /// number along with the device strings, a device code and a channelID.
    /// </summary>
    bool QueryManifest(string authServerHostName, int port, 
	                        int resourceVersion, int version,
                            string udid, string gameInstanceUDID, string deviceType, string osVersion, 
	                            int device, int channelID, int callback);
	
    /// <summary>
    /// Addresses the auth server by host name and port, like QueryManifest, and takes an account
    /// name instead of a password.
    /// </summary>
    bool CreatAccount(string authSrvHost, int authSrvPort, string acc, string udid, string gameInstanceUDID, int platformType,
                             int callback);

    /// <summary>
    /// The only login variant here that takes an account name and a password; it addresses the
    /// server by IP and passes ver as its version.
    /// </summary>
    bool Login(string srvIP, int srvPort, string acc, string pwd, int ver, string udid,
                string gameInstanceUDID, string deviceType, string osVersion,
                int platformType, int callback);
  
    bool Logout(int callback);
    
    /// <summary>
    /// Identifies the user by a long QQ number and a raw signature key byte array. It also passes
    /// profile fields (sex, age, fadeID, nickName, displayName) and a list of privilege ints.
    /// </summary>
    bool QQLogin(string authServerHostName, int port,
                long qq, byte[] sigKey, int sex, int age, int fadeID, string nickName, string displayName,
                    List<int> qqPriviledge, int version, string udid,
                        string gameInstanceUDID, string deviceType, string osVersion, int platformType, int callback);
    
    /// <summary>
    /// Identifies the user by a long id and a token string instead of an account name and password.
    /// </summary>
    bool FacebookLogin(string authServerHostName, int port,
                        long id, string token, int version, string udid, string gameInstanceUDID,
                            string deviceType, string osVersion, int platformType, int callback);
    
    bool ChooseProficient(int proficientType, int callback);

    /// <summary>
    /// Sends a list of DeltaValue entries together with the isSave flag for the chosen trainType.
    /// </summary>
    bool TrainPlayerProperty(int trainType, bool isSave, List<DeltaValue> deltaValues, int callback);

    /// <summary>
    /// 这个接口被通知登录成功后调用
    /// </summary>
    bool QueryMyData(int callback);
    
    /// <summary>
    /// 游戏启动拉数据
    /// </summary>
    bool QueryInitData(int callback);
    
    /// <summary>
    /// 发送APN的Token，用于推送信息
    /// </summary>
    bool SendAPNToken(byte[] token, int callback);

    /// <summary>
    /// Passes the chosen name, a resource ID and two separate facade ID lists, the base list and
    /// the additional one.
    /// </summary>
    bool CreateAvatar(string avatarName, int avatarResID, List<int> facades, List<int> additionalFacades, int callback);

    bool QueryPlayerData(int accountID, int combatType, int callback);

    bool QueryOpponents(int listID, int callback);

    /// <summary>
    /// Starts a combat from int IDs; a finished combat is looked up later by Guid through
    /// QueryCombatRecord.
    /// </summary>
    bool Combat(int recordID, int opponentID, int combatType, int dungeonMasterID, int callback);
    
    bool QueryCombatRecord(System.Guid combatGuid, int callback);

    bool AddCombatBonus(int bouns, int skillStone, int callback);

    bool SynchronizeMoney(int callback);

    bool BuyPoint(int pointType, int callback);

    /// <summary>
    /// The weapon operations from here on address weapons by Guid, while weapon categories and
    /// stones use int IDs.
    /// </summary>
    bool EquipWeapon(System.Guid newWeaponGuid, int callback);

    bool RaffleWeapon(int specificWeaponID, int raffleType, int level, int callback);

    bool ReplaceWeapon(System.Guid oldWeaponGuid, System.Guid newWeaponGuid, int callback);

    bool UnequipWeapon(System.Guid weaponGuid, int callback);

    /// <summary>
    /// The caller supplies randomIdx along with the base weapon, the fusion weapon and the
    /// material.
    /// </summary>
    bool FuseWeapon(System.Guid baseWeapon, System.Guid fusionWeapon, int fusionMaterial, int randomIdx, int callback);
    
    /// <summary>
    /// sharpenStoneTime is a long, unlike the int IDs around it.
    /// </summary>
    bool SharpenWeapon(System.Guid weapon, int sharpenStoneID, long sharpenStoneTime, int callback);

    bool QueryWeaponCategoryList(int callback);

    bool ChangeFacade(List<int> facadesID, int callback);

    bool UseConsumable(int consumableID, int callback);

    bool QueryFriendList(int callback);

    bool AddFriend(string friendName, int callback);

    /// <summary>
    /// Removes a friend by int ID, whereas AddFriend takes the friend's name.
    /// </summary>
    bool RemoveFriend(int friendID, int callBack);
    
    bool ReportAddingQQFriend(int count, int callback);

	bool UpdateFacebookInfo(long facebookUID, string token, int callback);

    /// <summary>
    /// Sends the whole friend set as a list of long Facebook UIDs in a single call.
    /// </summary>
    bool UpdateFacebookFriends(List<long> friendsFacebookUID, int callback);
        
    bool ReportSendingMicroblog(int callback);
    
    bool setEmail(string emails, int callBack);
    
    bool UpdateName(string name, int callBack);
    
    bool SetReferrerCode(string refercode, int callBack);
    
    bool UpdatePassword(string newPwd, int callBack);
    
    bool QueryRankList(int type, int callback);
    
    /// <summary>
    /// Takes a currencyType and a lockedNumber along with the weapon Guid.
    /// </summary>
    bool RefreshWeaponSkill(int currencyType, System.Guid weaponGuid, int lockedNumber, int callBack);
        
    /// <summary>
    /// Saves the given list of skill IDs for the weapon.
    /// </summary>
    bool SaveWeaponSkill(System.Guid weaponGuid, List<int> skillIDs, int callBack);

    bool QueryGoodsList(int callback);

    /// <summary>
    /// The price is sent together with the goods ID and count.
    /// </summary>
    bool BuyGoods(int goodsID, int count, int price, int callback);

	// Apple内购
	bool ApplePurchase(byte[] paymentTransactionReceipt, int callback);
	// Test only.
	bool ApplePurchaseTest(int goodsID, int count, int callback);

    /// <summary>
    /// 元宝换银两
    /// </summary>
    bool ExchangeGameMoney(int callBack);

    bool AddFollowerSlot(int callback);

    /// <summary>
    /// 招募名将
    /// </summary>
    bool RecruitFollower(System.Guid guid, int opponentAccountID, int followerAccountID, long timeDuration, int callback);

    bool RemoveFollower(int followerAccountID, int callback);   


	/// <summary>
	/// The follower calls identify both sides by account IDs rather than Guids; only
	/// RecruitFollower also takes a Guid and a long time duration.
	/// </summary>
	bool GatherFollowerWork(int followerAccountID, int callback);

	/// <summary>
	/// 盗取功绩
	/// </summary>
	/// <param name="masterAccountID">Master ID.</param>
	/// <param name="followerAccountID">Follower ID.</param>
	/// <param name="callback">Callback.</param>
	bool StealFollowerWork(int masterAccountID, int followerAccountID, int callback);
	
	/// <summary>
	/// 侍从功绩信息
	/// </summary>
	bool QuerFollowerWorkInfo(int masterAccountID, int callback);
		
    /// <summary>
    /// 查询战报信息
    /// </summary>
    bool QueryCombatMessageList(int callback);

    bool UpdateChallengeMessage(string message, int callback);

    bool AddCombatMessageContent(System.Guid guid, string content, int callback);

    bool Chat(int accountID, string content, int chatType, int callback);

    /// <summary>
    /// A single call carries an entered flag; the guild variant below also passes the guild ID.
    /// </summary>
    bool EnterWorldChatChannel(bool entered, int callback);

    bool EnterGuildChatChannel(bool entered, int guildID, int callback);

    bool AddSkill(System.Guid weapon, int skillStoneID, int callback);

    bool RemoveSkill(System.Guid weapon, int skillStoneID, int callback);

    /// <summary>
    /// isVipLevelUp is passed alongside the skill ID.
    /// </summary>
    bool UpgradeSkill(int skillID, bool isVipLevelUp, int callback);

    bool UpgradeEquipmentLevel(System.Guid guid, int callback);

    bool UpgradeEquipmentQuality(System.Guid guid, int callback);

    /// <summary>
    /// Supplies the material values as a list of DeltaValue for the equipment Guid.
    /// </summary>
    bool FillUpgradeEquipmentQualityMaterial(System.Guid guid, List<DeltaValue> valueList, int callback);

    /// <summary>
    /// Takes two equipment Guids, inheritGuid and beInheritGuid, in that order.
    /// </summary>
    bool InheritEquipment(System.Guid inheritGuid, System.Guid beInheritGuid, int callback);

    bool SellEquipment(System.Guid guid, int callback);

    bool SellConsumable(int consumableID, int callback);

    bool QueryQuest(int callback);

    /// <summary>
    /// Reports progress as a completion percentage with a long questPointTime and the remaining
    /// quest points.
    /// </summary>
    bool DoJobQuest(int questID, int completePercentage, long questPointTime, int remainingQuestPoint, int callback);

    bool QueryStoryQuest(int callback);

    bool UpdateQuestNewFlag(int questID, int callback);
  
    bool FinishStoryQuest(int questID, System.Guid guid, int callback);

    bool QueryHelpQuestList(int callback);

    bool UpdateHelpQuest(int questID, int percentage, bool finished,int callback);

    bool QueryAnnouncementList(int callback);

    bool QueryAvatarStatistics(int callback);

    bool UpdateAvatarStatistics(List<AvatarStatistics> avatarStatisticsList, int callback);

    bool ResetDungeon(int dungeonId, int resetType, int callBack);
    
    bool GetDungeonOwnerMoney(int callback);
    
    bool QueryDungeonOwnerMoney(int callback);
    
    bool SellFacade(int facadeId, int callBack);
    
    /// <summary>
    /// Sends the avatar level together with the facade IDs to query.
    /// </summary>
    bool QueryFacadeGoodsList(int avatarLv, List<int> facadeIdList, int callBack);
   

    bool QueryTournament(int tournamentID, int callBcack);
    
    /// <summary>
    /// Carries both a game-money and a real-money wager plus a buffOpen flag.
    /// </summary>
    bool ApplyTournament(int levelID, int gameMoneyWager, int realMoneyWager, bool buffOpen, int callBack);
    
    bool GetTournamentWager(int callBack);

    bool QueryGuild(string unionName, int callBack);

    bool CreateGuild(string unionName, int callBack);

    bool ApplyJoinGuild(int guildID, int callBack);
    
    bool InitiativeQuitGuild(int callBack);
    
    bool PassitiveQuitGuild(int avaterID, int callBack);
    
    bool EditGuildDeclaration(string contents, int callBack);

    bool DonateItemToUnion(int itemID, int itemCount, int callBack);

    bool AppointPost(int avaterID, int authorityID, int callBack);

    /// <summary>
    /// The guild confirmations refer to the pending request by a long message ID.
    /// </summary>
    bool ConfirmJoinGuild(int avatarId, bool confirmed, long messageID, int callBack);

    bool GetGuildMonsterReward(int callBack);

    bool ConfirmInviteJoinGuild(int guildID, bool isConfirmed, long messageId, int avatarID, int callback);

    bool InviteJoinGuild(int avatarID, int callBack);

	bool OpenProtectFollower(int callBack);
	
	/// <summary>
	/// Reports the daily task progress as a step number.
	/// </summary>
	bool UpdateDailyTask(int step, int callBack);
    #endregion
}
