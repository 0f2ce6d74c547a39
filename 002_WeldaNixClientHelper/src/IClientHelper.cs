/*
 * Declares the contract a game client uses to talk to its servers: enums for connection state and
 * transport, one delegate type per server reply or pushed event, and the IClientHelper interface.
 * Most request methods return a bool and sit next to a property of the matching On... delegate
 * type, through which the outcome is handed to the caller. Most reply delegates take an int result
 * first and, last, an int callback whose name matches the trailing callback parameter of the
 * requests. QueryManifest, Login, QQLogin, FacebookLogin and CreatAccount take an auth server host
 * and port of their own, while ConnectIS opens a separate connection and the remaining requests
 * carry no address. Token and AccountID are write-only session values that the implementation
 * keeps.
 */
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;

namespace WeldaNix.ClientHelper
{
    /// <summary>
    /// Members take the implicit values 0 to 3 in declaration order, so an unassigned NetStatus
    /// field holds 0 and reads as NETSTATUS_DISCONNECTED.
    /// </summary>
    public enum NetStatus
    {
        NETSTATUS_DISCONNECTED,
        NETSTATUS_CONNECTING,
        NETSTATUS_CONNECTED,
        NETSTATUS_RECONNECTING
    }

    /// <summary>
    /// Numbering starts at 1, so the default value 0 matches no named member, and a NetType field
    /// that was never set fails any equality test against NETTYPE_TCP.
    /// </summary>
    public enum NetType
    {
        /// <summary>
        /// Both names share the value 1, so Enum.ToString on a value of 1 can print either name,
        /// and a switch cannot list both as separate case labels because C# rejects duplicate case
        /// values.
        /// </summary>
        NETTYPE_TCP = 1,
        // The name the game passes for the same TCP connection.
        Type_TCPTelnet = NETTYPE_TCP,
    };

    /// <summary>
    /// Has the same result-then-callback shape as most reply delegates, and its int callback
    /// parameter lines up by name with the callback argument of ConnectIS.
    /// </summary>
    public delegate void OnISConnected(int result, int callback);
    /// <summary>
    /// Takes no arguments, so a handler learns only that the event fired and has to read any
    /// connection details from elsewhere.
    /// </summary>
    public delegate void OnISReconnected();
    /// <summary>
    /// The property that holds this type is named OnISDisconnected, not OnISDisconnect, so the type
    /// name and the member name differ by their last letters.
    /// </summary>
    public delegate void OnISDisconnect();
    /// <summary>
    /// The only delegate here that returns a value, so the handler's HandlerAction goes back to
    /// whoever invokes it. If several handlers are combined into one multicast delegate, only the
    /// last handler's return value reaches the invoker.
    /// </summary>
    public delegate HandlerAction OnMessageReceived(Message msg);

    /// <summary>
    /// From here on, a reply delegate that carries a result puts it first and the callback int
    /// last, and handlers must match every parameter by position.
    /// </summary>
    public delegate void OnAccelerateFollowerWork(int result, int callback);
    public delegate void OnAcceptFriend(int result, int friendAccountID, int callback);
    /// <summary>
    /// Push-style delegates such as this one and the chat, combat-message and system-message lists
    /// have neither a result nor a callback, so their invocations cannot be tied to any particular
    /// request.
    /// </summary>
    public delegate void OnAddAchievement(List<int> achievementList);
    public delegate void OnAddCombatBonus(int result, int bonus, int skillStone, int callback);
    public delegate void OnAddCombatMessage(List<CombatMessage> combatMessageList);
    public delegate void OnAddCombatMessageContent(int result, int callback);
    /// <summary>
    /// Carries a callback but no result code, so a handler can only tell a failure apart by the
    /// content of the weapons list.
    /// </summary>
    public delegate void OnAddEquipment(List<Weapon> weapons, int callback);
    public delegate void OnAddFollowerMood(int result, int callback);
    public delegate void OnAddFollowerSlot(int result, int callback);
    public delegate void OnAddFriend(int result, Friend friend, int callback);
    public delegate void OnAddGuildChatMessage(List<ChatMessage> chatMessageList);
    public delegate void OnAddMoney(int result, int callback);
    public delegate void OnAddSkill(int result, int callback);
    public delegate void OnAddSystemMessage(List<SystemMessage> systemMessageList);
    public delegate void OnAddWorldChatMessage(List<ChatMessage> chatMessageList);
    /// <summary>
    /// Echoes back the commodity and its count along with a transaction identifier string. The
    /// request that pairs with it, ApplePurchase, sends only raw receipt bytes, so the commodity is
    /// known only from this reply.
    /// </summary>
    public delegate void OnApplePurchase(int result, int commodityID, int commodityCount, string transactionIdentifier, int callback);
    public delegate void OnApplePurchaseTest(int result, int commodityID, int commodityCount, int callback);
    public delegate void OnApplyJoinGuild(int result, Guild guild, int callback);
    public delegate void OnApplyTournament(int result, int callback);
    public delegate void OnAppointPost(int result, int callback);
    /// <summary>
    /// currencyType and moneyDelta report which currency changed and by how much. RaffleWeapon's
    /// reply carries the same pair, so a shared money-update path can serve both.
    /// </summary>
    public delegate void OnBuyGoods(int result, int currencyType, int moneyDelta, List<GoodsItem> goodsItemList, int callback);
    public delegate void OnBuyPoint(int result, int callback);
    public delegate void OnCancelFollowerWork(int result, int callback);
    public delegate void OnChangeFacade(int result, int callback);
    public delegate void OnChat(int result, int callback);
    public delegate void OnChooseProficient(int result, List<Weapon> weapons, AvatarProperty avatarProperty, int callback);
    public delegate void OnCollectFollowerBonus(int result, int gold, int callback);
    /// <summary>
    /// Twelve parameters with the callback still last. The Guid has the same type that
    /// QueryCombatRecord takes, and guild, dungeonOwner and dungeonReward are separate
    /// reference-typed arguments that a handler must match in this exact order.
    /// </summary>
    public delegate void OnCombat(int result, int combatType, CombatResult combatResult, bool opponentHasFollower, Guid guid, List<MasterFollowerUnit> followerList, int additionPlayerID, SocialUnit dungeonOwner,
                                  DungeonReward dungeonReward, int titleID, Guild guild, int callback);
    public delegate void OnComplementFollowerAtWork(int result, int callback);
    public delegate void OnConfirmInviteJoinGuild(int result, Guild guild, int callback);
    /// <summary>
    /// Unlike the other guild replies, which pass a Guild, this one passes a GuildUnit.
    /// </summary>
    public delegate void OnConfirmJoinGuild(int result, GuildUnit gu, int callback); 
    public delegate void OnCreateAccount(int result, int callback);
    public delegate void OnCreateAvatar(int result, int callback);
    public delegate void OnCreateGuild(int result, Guild guild, int callback);
    public delegate void OnDenyFriend(int result, int friendAccountID, int callback);
    /// <summary>
    /// Rewards arrive as separate ints (exp, gold, coin, item id and item count) next to two
    /// level-up objects, so a handler receives all of them in one call.
    /// </summary>
    public delegate void OnDoQuest(int result, int questID, int exp, int gold, int coin, int itemID, int itemCount, AvatarLevelup avatarLevelup, WeaponLevelup weaponLevelup, int callback);
    public delegate void OnDoStoryQuest(int result, int callback);
    public delegate void OnDonateGuildItem(int result, Guild guild, int callback);
    public delegate void OnEditGuildDeclaration(int result, int callback);
    /// <summary>
    /// Splits the work outcome into actualIncome and stolenIncome and returns the updated
    /// FollowerWorkInfo, which the handler receives together with those income values.
    /// </summary>
    public delegate void OnEndFollowerWork(int result, int actualIncome, int stolenIncome, FollowerWorkInfo followerWorkInfo, int callback);    
    public delegate void OnEnterWorldChatChannel(int result, List<ChatMessage> chatMessageList, int callback);
    public delegate void OnEnterGuildChatChannel(int result, List<ChatMessage> chatMessageList, int callback);
    /// <summary>
    /// Returns the Guid of the newly equipped weapon, the same value that EquipWeapon was given.
    /// </summary>
    public delegate void OnEquipWeapon(int result, Guid newWeaponGuid, int callback);
    public delegate void OnExchangeGameMoney(int result, int callback);
    public delegate void OnFillUpgradeEquipmentQualityMaterial(int result, int callback);
    public delegate void OnFinishStoryQuest(int result, int questID, int callback);
    public delegate void OnFuseWeapon(int result, Guid baseWeapon, Guid fusionWeapon, List<WeaponAttribute> attributes, int callback);
    public delegate void OnGetDungeonOwnerMoney(int result, int money, int callback);
    public delegate void OnGetGuildMonsterReward(int result, List<int> rewardItemList, Guild guild, int callback);
    public delegate void OnGetTournamentWager(int result, int gameMoneyWager, int realMoneyWager, int callback);
    public delegate void OnInheritEquipment(int result, int callback);
    public delegate void OnInitiativeQuitGuild(int result, int callback);
    public delegate void OnInviteJoinGuild(int result, int callback);
    /// <summary>
    /// ISName and ISPort have the string and int shapes that ConnectIS takes for hostname and port.
    /// String and string are both System.String, so the mixed spelling makes no difference.
    /// </summary>
    public delegate void OnLogin(int result, int loginType, string ISName, int ISPort, string upgradeURL, string upgradeMessage, String configUpgradeURL, int configVersion, int callback);
    public delegate void OnOpenProtectFollower(int result, int callback);
    public delegate void OnPassiveQuitGuild(int result, int callback);
    public delegate void OnQueryAnnouncementList(int result, List<Announcement> announcementList, int popupTimes, int callback);
    public delegate void OnQueryAvatarStatistics(int result, List<AvatarStatistics> avatarStatisticsList, int callback);
    public delegate void OnQueryCombatMessageList(int result, List<CombatMessage> combatMessageList, int callback);
    public delegate void OnQueryCombatRecord(int result, Guid guid, CombatResult combatResult, int callback);
    public delegate void OnQueryDungeonOwnerMoney(int result, int money, int callback);
    public delegate void OnQueryFacadeGoodsList(int result, List<Goods> goodsList, int callback);
    public delegate void OnQueryFollowerList(int result, List<MasterFollowerUnit> followerList, int callback);
    public delegate void OnQueryFollowerWorkInfo(int result, int accountID, List<FollowerWorkInfo> followerWorkInfos, int callback);
    public delegate void OnQueryFollowerWorkList(int result, List<FollowerWorkInfo> followerWorkInfoList, int callback);
    public delegate void OnQueryFriendList(int result, List<Friend> friendList, List<Friend> requestedFriendList, int type, int callback);
    public delegate void OnQueryGoodsList(int result, List<Goods> goodsList, int callback);
    public delegate void OnQueryGuild(int result, List<Guild> guildList, int callback);
    public delegate void OnQueryHelpQuestList(int result, List<Quest> quests, List<int> finishedQuests, int callback);
    public delegate void OnQueryInitData(int result, InitData initData, int callback);
    /// <summary>
    /// Returns a resource version and an upgrade URL, matching the resourceVersion argument that
    /// QueryManifest sends.
    /// </summary>
    public delegate void OnQueryManifest(int result, int resourceVersion, string attachedContent, string upgradeURL, int callback);
    public delegate void OnQueryMyData(int result, PlayerData playerData, String thirdPartyName, int callback);
    /// <summary>
    /// cdTime is a long, unlike the int fields around it, so a handler must not narrow it to int.
    /// </summary>
    public delegate void OnQueryOpponents(int result, List<SocialUnit> opponents, long cdTime, int callback);
    public delegate void OnQueryPlayerData(int result, PlayerData playerData, int exp, int money, int callback);
    public delegate void OnQueryQuest(int result, List<Quest> quests, int callback);
    public delegate void OnQueryRankList(int result, int type, List<RankUnit> rankList, int callback);
    public delegate void OnQueryRequestedFriendList(int result, List<Friend> requestedFriendList, int callback);
    public delegate void OnQueryStoryQuest(int result, List<Quest> quests, List<int> finishedQuests, int callback);
    /// <summary>
    /// The int status comes before three separate tournament objects, so one call can deliver any
    /// combination of the tournament, the applying info and the result.
    /// </summary>
    public delegate void OnQueryTournament(int result, int status, Tournament tournament, TournamentApplyingInfo tournamentApplyingInfo, TournamentResult tournamentResult, int callback);
    public delegate void OnQueryWeaponCategoryList(int result, List<WeaponCategory> weaponCategoryList, int callback);
    public delegate void OnRaffleWeapon(int result, List<Weapon> newWeapon, List<Skill> skill, int currencyType, int moneyDelta, int callback);
    public delegate void OnRecoverFollowerWorkLoss(int result, int callback);
    public delegate void OnRecruitFollower(int result, FollowerWorkInfo followerWorkInfo, int callback);
    public delegate void OnRefreshWeaponSkill(int result, int callback);
    public delegate void OnRemoveFollower(int result, int callback);
    public delegate void OnRemoveFollowerAtWork(int result, int callback);
    public delegate void OnRemoveFriend(int result, int friendAccountID, int callback);
    public delegate void OnRemoveSkill(int result, int callback);
    /// <summary>
    /// Returns both the old and the new weapon Guid in the same order that ReplaceWeapon takes
    /// them.
    /// </summary>
    public delegate void OnReplaceWeapon(int result, Guid oldWeaponGuid, Guid newWeaponGuid, int callback);
    public delegate void OnReportAddingQQFriend(int result, int callback);
    public delegate void OnReportSendingMicroblog(int result, int callback);
    public delegate void OnResetDungeon(int result, int callback);
    public delegate void OnSaveWeaponSkill(int result, int callback);
    public delegate void OnSeekSaveHelp(int result, int callback);
    public delegate void OnSellConsumable(int result, int callback);
    public delegate void OnSellEquipment(int result, int callback);
    public delegate void OnSellFacade(int result, int callback);
    public delegate void OnSendAPNToken(int result, int callback);
    public delegate void OnSetEmail(int result, int callback);
    public delegate void OnSetReferrerCode(int result, Friend friend, int callback);
    /// <summary>
    /// The time comes back as a long, the same type as the sharpenStoneTime argument of
    /// SharpenWeapon.
    /// </summary>
    public delegate void OnSharpenWeapon(int result, long sharpentime, int callback);
    public delegate void OnStartFollowerWork(int result, int callback);
    public delegate void OnStealFollowerWorkIncome(int result, FollowerWorkInfo followerWorkInfo, int income, int callback);
    /// <summary>
    /// Returns the game-money and real-money balances and the vip value as three separate ints, so
    /// one reply refreshes all of them.
    /// </summary>
    public delegate void OnSynchronizeMoney(int result, int gameMoney, int realMoney, int vip, int callback);
    public delegate void OnTrainPlayerProperty(int result, int callback);
    public delegate void OnUnequipWeapon(int result, Guid weponGuid, int callback);
    public delegate void OnUpdateAvatarStatistics(int result, int callback);
    public delegate void OnUpdateChallengeMessage(int result, int callback);
    public delegate void OnUpdateDailyTask(int result, int callback);
    public delegate void OnUpdateFacebookFriends(int result, List<Friend> friendList, int callback);
    public delegate void OnUpdateFacebookInfo(int result, int callback);
    public delegate void OnUpdateHelpQuest(int result, int callback);
    public delegate void OnUpdateName(int result, int callback);
    public delegate void OnUpdatePassword(int result, int callback);
    public delegate void OnUpdateQuestNewFlag(int result, int callback);
    public delegate void OnUpgradeEquipmentLevel(int result, int callback);
    public delegate void OnUpgradeEquipmentQuality(int result, int callback);
    /// <summary>
    /// Echoes the skill id and its resulting level, so a handler can update that skill without a
    /// further query.
    /// </summary>
    public delegate void OnUpgradeSkill(int result, int skillID, int skillLevel, int callback);
    public delegate void OnUseConsumable(int result, int callback);

    /// <summary>
    /// Each request and reply delegate property is declared separately. A `helper.OnX += handler`
    /// statement compiles into a get followed by a set on the property, so it works only on
    /// properties that have both accessors. Assigning with = replaces the whole invocation list.
    /// </summary>
    public interface IClientHelper
    {
        /// <summary>
        /// The bool has the same name as the one exposed by the read-only PollingMode property, and
        /// the interface offers no other way to set that value.
        /// </summary>
        void Initialize(bool pollingMode);
        /// <summary>
        /// Takes the host, port and transport from the caller. The int callback pairs with the
        /// OnISConnected delegate, which has a callback parameter too.
        /// </summary>
        bool ConnectIS(string hostname, int port, NetType netType, int callback);
        bool DisconnectIS();
        /// <summary>
        /// Takes no arguments and returns nothing, so anything it does depends on state the
        /// implementation already holds.
        /// </summary>
        void Update();
        /// <summary>
        /// Token and AccountID have setters only, so code holding an IClientHelper can store them
        /// but cannot read them back.
        /// </summary>
        string Token { set; }
        int AccountID { set; }
        bool PollingMode { get; }

        /// <summary>
        /// The property shares its name with its delegate type. C# resolves such a name to the
        /// member or to the type depending on how it is used.
        /// </summary>
        OnISConnected OnISConnected { get; set; }
        OnISDisconnect OnISDisconnected { get; set; }
        
        /// <summary>
        /// udid and gameInstanceUDID are separate string arguments next to deviceType, osVersion
        /// and the int device. Because all of them are positional, swapping two strings compiles
        /// without complaint.
        /// </summary>
        bool QueryManifest(String authServerHostName, int port, int resourceVersion, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int channelID, int callback);
        OnQueryManifest OnQueryManifest { get; set; }

        /// <summary>
        /// Sends the account name and password to the auth server named in its own arguments, not
        /// through ConnectIS. Its reply type returns an IS host and port.
        /// </summary>
        bool Login(String authServerHostName, int port, string accountName, string password, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int callback);
        OnLogin OnLogin { get; set; }

        /// <summary>
        /// Identifies the user with a long qq number and raw sigKey bytes plus profile fields.
        /// After that come the same version, udid, device and callback arguments that Login takes.
        /// </summary>
        bool QQLogin(String authServerHostName, int port, long qq, byte[] sigKey, int sex, int age, int fadeID, string nickName, string displayName, List<int> qqPriviledge, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int callback);

        bool FacebookLogin(String authServerHostName, int port, long id, string token, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int callback);

        /// <summary>
        /// Takes an account name, ids and a device but no password.
        /// </summary>
        bool CreatAccount(String authServerHostName, int port, string accountName, string udid, string gameInstanceUDID, int device, int callback);
        OnCreateAccount OnCreateAccount { get; set; }

        bool QueryMyData(int callback);
        OnQueryMyData OnQueryMyData { get; set; }

        bool QueryPlayerData(int accountID, int combatType, int callback);
        OnQueryPlayerData OnQueryPlayerData { get; set; }

        bool QueryInitData(int callback);
        OnQueryInitData OnQueryInitData { get; set; }

        bool QueryOpponents(int id, int callback);
        OnQueryOpponents OnQueryOpponents { get; set; }

        bool Combat(int id, int opponentID, int combatType, int dungeonMasterID, int callback);
        OnCombat OnCombat { get; set; }

        bool QueryCombatRecord(Guid combatGuid, int callback);
        OnQueryCombatRecord OnQueryCombatRecord { get; set; }

        bool CreateAvatar(string avatarName, int avatarResID, List<int> facades, List<int> additionalFacadeList, int callback);
        OnCreateAvatar OnCreateAvatar { get; set; }

        /// <summary>
        /// Get-only: code holding the interface can read or invoke this delegate, but assigning it
        /// or using += on it will not compile.
        /// </summary>
        OnAddEquipment OnAddEquipment { get; }
        bool EquipWeapon(Guid newWeaponGuid, int callback);
        OnEquipWeapon OnEquipWeapon { get; set; }

        /// <summary>
        /// Parameter order is bonus amount, skill stone, then callback. This matches the order in
        /// the OnAddCombatBonus reply after its result.
        /// </summary>
        bool AddCombatBonus(int bouns, int skillStone, int callback);
        OnAddCombatBonus OnAddCombatBonus { get; set; }

        bool RaffleWeapon(int id, int raffleType, int level, int callback);
        OnRaffleWeapon OnRaffleWeapon { get; set; }

        bool ReplaceWeapon(Guid oldWeaponGuid, Guid newWeaponGuid, int callback);
        /// <summary>
        /// Get-only, unlike the request it follows, so the handler for ReplaceWeapon cannot be
        /// assigned through this interface.
        /// </summary>
        OnReplaceWeapon OnReplaceWeapon { get; }

        bool UnequipWeapon(Guid weaponGuid, int callback);
        OnUnequipWeapon OnUnequipWeapon { get; set; }

        bool FuseWeapon(Guid baseWeapon, Guid fusionWeapon, int luckyStoneID, int randomBufferIndex, int callback);
        OnFuseWeapon OnFuseWeapon { get; set; }

        bool QueryGoodsList(int callback);
        OnQueryGoodsList OnQueryGoodsList { get; set; }

        bool BuyGoods(int goodsID, int count, int price, int callback);
        OnBuyGoods OnBuyGoods { get; set; }

        bool ChangeFacade(List<int> facadeID, int callback);
        OnChangeFacade OnChangeFacade { get; set; }

        bool UseConsumable(int consumableID, int callback);
        OnUseConsumable OnUseConsumable { get; set; }

        bool SetEmail(string email, int callback);
        OnSetEmail OnSetEmail { get; set; }

        bool UpdatePassword(string newPassword, int callback);
        OnUpdatePassword OnUpdatePassword { get; set; }

        bool AddFriend(string name, int callback);
        OnAddFriend OnAddFriend { get; set; }

        bool QueryFriendList(int type, int callback);
        OnQueryFriendList OnQueryFriendList { get; set; }

        /// <summary>
        /// Get-only. The requested-friend list also comes back as the second list of
        /// OnQueryFriendList.
        /// </summary>
        OnQueryRequestedFriendList OnQueryRequestedFriendList { get; }

        bool SetReferrerCode(string referrerCode, int callback);
        OnSetReferrerCode OnSetReferrerCode { get; set; }

        bool RemoveFriend(int friendAccountID, int callback);
        OnRemoveFriend OnRemoveFriend { get; set; }

        /// <summary>
        /// OnDenyFriend and OnAcceptFriend are both get-only, and each returns the friend account
        /// id with its result.
        /// </summary>
        OnDenyFriend OnDenyFriend { get; }
        OnAcceptFriend OnAcceptFriend { get; }

        OnQueryFollowerList OnQueryFollowerList { get; }
        /// <summary>
        /// timeDuration is a long and goes in before the callback. The Guid sits first, ahead of
        /// the two account ids.
        /// </summary>
        bool RecruitFollower(Guid guid, int opponentAccountID, int followerAccountID, long timeDuration, int callback);
        OnRecruitFollower OnRecruitFollower { get; set; }

        OnCollectFollowerBonus OnCollectFollowerBonus { get; }

        bool QueryCombatMessageList(int callback);
        OnQueryCombatMessageList OnQueryCombatMessageList { get; set; }
        /// <summary>
        /// Push-style list delegate with a setter, so combat messages can be received both through
        /// the queried list and through this handler.
        /// </summary>
        OnAddCombatMessage OnAddCombatMessage { get; set; }

        bool AddSkill(Guid weapon, int skillStoneID, int callback);
        OnAddSkill OnAddSkill { get; set; }

        bool RemoveSkill(Guid weapon, int skillID, int callback);
        OnRemoveSkill OnRemoveSkill { get; set; }

        bool UpgradeSkill(int skillID, bool isVipLevelUp, int callback);
        OnUpgradeSkill OnUpgradeSkill { get; set; }

        bool QueryQuest(int callback);
        OnQueryQuest OnQueryQuest { get; set; }

        /// <summary>
        /// questPointTime is a long, and the remaining points and total progress are passed as ints
        /// ahead of the callback.
        /// </summary>
        bool DoQuest(int questID, long questPointTime, int remainingQuestPoint, int totalProgress, int callback);
        OnDoQuest OnDoQuest { get; set; }

        bool ApplePurchaseTest(int commodityID, int commodityCount, int callback);
        OnApplePurchaseTest OnApplePurchaseTest { get; set; }

        /// <summary>
        /// Sends only the receipt bytes. The commodity and transaction identifier come back in
        /// OnApplePurchase.
        /// </summary>
        bool ApplePurchase(byte[] receipt, int callback);
        OnApplePurchase OnApplePurchase { get; set; }

        bool SharpenWeapon(Guid weapon, int sharpenStoneID, long sharpenStoneTime, int callback);
        OnSharpenWeapon OnSharpenWeapon { get; set; }

        bool QueryAnnouncementList(int callback);
        OnQueryAnnouncementList OnQueryAnnouncementList { get; set; }

        bool QueryWeaponCategoryList(int callback);
        OnQueryWeaponCategoryList OnQueryWeaponCategoryList { get; set; }

        bool QueryRankList(int type, int callback);
        OnQueryRankList OnQueryRankList { get; set; }

        bool UpdateFacebookInfo(long id, string token, int callback);
        OnUpdateFacebookInfo OnUpdateFacebookInfo { get; set; }

        bool UpdateFacebookFriends(List<long> friendsFacebookUID, int callback);
        OnUpdateFacebookFriends OnUpdateFacebookFriends { get; set; }

        bool AddCombatMessageContent(Guid guid, string content, int callback);
        OnAddCombatMessageContent OnAddCombatMessageContent { get; set; }

        bool UpdateChallengeMessage(string message, int callback);
        OnUpdateChallengeMessage OnUpdateChallengeMessage { get; set; }

        bool QueryStoryQuest(int callback);
        OnQueryStoryQuest OnQueryStoryQuest { get; set; }

        bool FinishStoryQuest(int questID, Guid weaponGuid, int callback);
        OnFinishStoryQuest OnFinishStoryQuest { get; set; }

        /// <summary>
        /// Get-only, and no request method of the same name appears in the interface.
        /// </summary>
        OnDoStoryQuest OnDoStoryQuest { get; }

        bool UpdateQuestNewFlag(int questID, int callback);
        OnUpdateQuestNewFlag OnUpdateQuestNewFlag { get; set; }

        bool AddFollowerSlot(int callback);
        OnAddFollowerSlot OnAddFollowerSlot { get; set; }

        bool RemoveFollower(int followerAccountID, int callback);
        OnRemoveFollower OnRemoveFollower { get; set; }

        /// <summary>
        /// From here down to OnRecoverFollowerWorkLoss, the follower mood and work handlers are
        /// get-only. Only OnEndFollowerWork can be set.
        /// </summary>
        OnAddFollowerMood OnAddFollowerMood { get; }

        OnQueryFollowerWorkList OnQueryFollowerWorkList { get; }
        OnStartFollowerWork OnStartFollowerWork { get; }
        /// <summary>
        /// Unlike every other request, callback is the third argument and income the fourth, so a
        /// call that puts callback last will compile but send the two values in swapped roles.
        /// </summary>
        bool EndFollowerWork(int workID, bool accelerated, int callback, int income);
        OnEndFollowerWork OnEndFollowerWork { get; set; }
        OnComplementFollowerAtWork OnComplementFollowerAtWork { get; }
        OnRemoveFollowerAtWork OnRemoveFollowerAtWork { get; }
        OnCancelFollowerWork OnCancelFollowerWork { get; }
        OnRecoverFollowerWorkLoss OnRecoverFollowerWorkLoss { get; }

        bool QueryHelpQuestList(int callback);
        OnQueryHelpQuestList OnQueryHelpQuestList { get; set; }

        bool QueryAvatarStatistics(int callback);
        OnQueryAvatarStatistics OnQueryAvatarStatistics { get; set; }

        bool UpdateAvatarStatistics(List<AvatarStatistics> avatarStatisticsList, int callback);
        OnUpdateAvatarStatistics OnUpdateAvatarStatistics { get; set; }

        bool UpdateHelpQuest(int questID, int percentage, bool finished, int callback);
        OnUpdateHelpQuest OnUpdateHelpQuest { get; set; }

        /// <summary>
        /// Push-style, carrying only a list of achievement ids with no result or callback.
        /// </summary>
        OnAddAchievement OnAddAchievement { get; set; }
        OnAddMoney OnAddMoney { get; }

        bool ReportSendingMicroblog(int callback);
        OnReportSendingMicroblog OnReportSendingMicroblog { get; set; }

        bool ReportAddingQQFriend(int friendCount, int callback);
        OnReportAddingQQFriend OnReportAddingQQFriend { get; set; }

        /// <summary>
        /// The APN token goes in as raw bytes, not as a string.
        /// </summary>
        bool SendAPNToken(byte[] token, int callback);
        OnSendAPNToken OnSendAPNToken { get; set; }

        bool UpdateName(string newName, int callback);
        OnUpdateName OnUpdateName { get; set; }

        bool RefreshWeaponSkill(int currencyType, Guid weaponGuid, int lockedNumber, int callback);
        OnRefreshWeaponSkill OnRefreshWeaponSkill { get; set; }

        /// <summary>
        /// Sends the chosen skill ids for one weapon, presumably after RefreshWeaponSkill. Both
        /// take the weapon Guid.
        /// </summary>
        bool SaveWeaponSkill(Guid weaponGuid, List<int> skillIDs, int callback);
        OnSaveWeaponSkill OnSaveWeaponSkill { get; set; }

        OnSeekSaveHelp OnSeekSaveHelp { get; }

        bool StealFollowerWorkIncome(int accountID, int workID, int callback);
        OnStealFollowerWorkIncome OnStealFollowerWorkIncome { get; set; }

        /// <summary>
        /// isSave and the DeltaValue list travel together. DeltaValue is also the material list
        /// type used by FillUpgradeEquipmentQualityMaterial.
        /// </summary>
        bool TrainPlayerProperty(int trainType, bool isSave, List<DeltaValue> deltaValues, int callback);
        OnTrainPlayerProperty OnTrainPlayerProperty { get; set; }

        bool QueryFollowerWorkInfo(int accountID, int callback);
        OnQueryFollowerWorkInfo OnQueryFollowerWorkInfo { get; set; }

        bool ResetDungeon(int dungeonID, int resetType, int callback);
        OnResetDungeon OnResetDungeon { get; set; }

        /// <summary>
        /// OnChat carries only a result and the callback. Message contents reach the client through
        /// the world and guild list handlers that follow.
        /// </summary>
        bool Chat(int accountID, string content, int chatType, int callback);
        OnChat OnChat { get; set; }
        OnAddWorldChatMessage OnAddWorldChatMessage { get; set; }
        OnAddGuildChatMessage OnAddGuildChatMessage { get; set; }

        /// <summary>
        /// The bool entered is the only switch, and the reply returns the channel's current message
        /// list.
        /// </summary>
        bool EnterWorldChatChannel(bool entered, int callback);
        OnEnterWorldChatChannel OnEnterWorldChatChannel { get; set; }

        /// <summary>
        /// Same as the world channel, but it also takes a guild id.
        /// </summary>
        bool EnterGuildChatChannel(bool entered, int guildID, int callback);
        OnEnterGuildChatChannel OnEnterGuildChatChannel { get; set; }

        OnAddSystemMessage OnAddSystemMessage { get; set; }

        bool SellFacade(int facadeID, int callback);
        OnSellFacade OnSellFacade { get; set; }

        bool QueryFacadeGoodsList(int avatarLevel, List<int> facadeIDList, int callback);
        OnQueryFacadeGoodsList OnQueryFacadeGoodsList { get; set; }

        bool SynchronizeMoney(int callback);
        OnSynchronizeMoney OnSynchronizeMoney { get; set; }

        bool QueryTournament(int tournamentID, int callback);
        OnQueryTournament OnQueryTournament { get; set; }

        /// <summary>
        /// Both wager amounts are ints passed before buffOpen. GetTournamentWager's reply returns
        /// the same two wager kinds.
        /// </summary>
        bool ApplyTournament(int levelID, int gameMoneyWager, int realMoneyWager, bool buffOpen, int callback);
        OnApplyTournament OnApplyTournament { get; set; }

        bool GetTournamentWager(int callback);
        OnGetTournamentWager OnGetTournamentWager { get; set; }

        bool CreateGuild(string name, int callback);
        OnCreateGuild OnCreateGuild { get; set; }

        bool QueryGuild(string name, int callback);
        OnQueryGuild OnQueryGuild { get; set; }

        bool ApplyJoinGuild(int guildID, int callback);
        OnApplyJoinGuild OnApplyJoinGuild { get; set; }

        bool InviteJoinGuild(int avatarID, int callback);
        OnInviteJoinGuild OnInviteJoinGuild { get; set; }

        bool InitiativeQuitGuild(int callback);
        OnInitiativeQuitGuild OnInitiativeQuitGuild { get; set; }

        bool PassiveQuitGuild(int avatarID, int callback);
        OnPassiveQuitGuild OnPassiveQuitGuild { get; set; }

        bool AppointPost(int avatarID, int authorityID, int callback);
        OnAppointPost OnAppointPost { get; set; }

        /// <summary>
        /// messageID is a long that identifies the join request being answered, and isConfirmed
        /// chooses acceptance or refusal.
        /// </summary>
        bool ConfirmJoinGuild(int avatarID, bool isConfirmed, long messageID, int callback);
        OnConfirmJoinGuild OnConfirmJoinGuild { get; set; }

        /// <summary>
        /// Takes the guild id, the decision, the long message id and an avatar id, with the
        /// callback last.
        /// </summary>
        bool ConfirmInviteJoinGuild(int guildID, bool isConfirmed, long messageID, int avatarID, int callback);
        OnConfirmInviteJoinGuild OnConfirmInviteJoinGuild { get; set; }

        bool EditGuildDeclaration(string declaration, int callback);
        OnEditGuildDeclaration OnEditGuildDeclaration { get; set; }

        bool DonateGuildItem(int itemID, int itemCount, int callback);
        OnDonateGuildItem OnDonateGuildItem { get; set; }

        bool GetGuildMonsterReward(int callback);
        OnGetGuildMonsterReward OnGetGuildMonsterReward { get; set; }

        bool ChooseProficient(int proficientType, int callback);
        OnChooseProficient OnChooseProficient { get; set; }

        bool UpgradeEquipmentLevel(Guid guid, int callback);
        OnUpgradeEquipmentLevel OnUpgradeEquipmentLevel { get; set; }

        bool UpgradeEquipmentQuality(Guid guid, int callback);
        OnUpgradeEquipmentQuality OnUpgradeEquipmentQuality { get; set; }

        bool InheritEquipment(Guid inheritGuid, Guid beInheritGuid, int callback);
        OnInheritEquipment OnInheritEquipment { get; set; }

        bool SellEquipment(Guid guid, int callback);
        OnSellEquipment OnSellEquipment { get; set; }

        bool SellConsumable(int consumableID, int callback);
        OnSellConsumable OnSellConsumable { get; set; }

        /// <summary>
        /// The materials list uses the same DeltaValue type as TrainPlayerProperty.
        /// </summary>
        bool FillUpgradeEquipmentQualityMaterial(Guid guid, List<DeltaValue> materials, int callback);
        OnFillUpgradeEquipmentQualityMaterial OnFillUpgradeEquipmentQualityMaterial { get; set; }

        bool ExchangeGameMoney(int callback);
        OnExchangeGameMoney OnExchangeGameMoney { get; set; }

        bool OpenProtectFollower(int callback);
        OnOpenProtectFollower OnOpenProtectFollower { get; set; }

        bool UpdateDailyTask(int step, int callback);
        OnUpdateDailyTask OnUpdateDailyTask { get; set; }

        bool BuyPoint(int pointType, int callback);
        OnBuyPoint OnBuyPoint { get; set; }

        /// <summary>
        /// GetDungeonOwnerMoney and QueryDungeonOwnerMoney take only a callback, and both replies
        /// return a single int money.
        /// </summary>
        bool GetDungeonOwnerMoney(int callback);
        OnGetDungeonOwnerMoney OnGetDungeonOwnerMoney { get; set; }

        bool QueryDungeonOwnerMoney(int callback);
        OnQueryDungeonOwnerMoney OnQueryDungeonOwnerMoney { get; set; }
    }
}
