/*
 * Connects the request layer to a client helper: public request methods forward their arguments to
 * the helper and return its bool, and private handlers wired in Initialze turn each reply's result
 * code into a response object for RequestMgr.Inst.Response. The int callback given with a request
 * comes back as a handler argument and is stored in the response, while server pushes use 0 or
 * none. Login runs in two steps, auth reply then interface-server connection, before the caller is
 * answered. Failure codes become text through PtrErrStr, which needs the code-to-name map
 * InitPrtEnum fills, so Initialze must precede replies and Dispose empties the map.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using WeldaNix.ClientHelper;
using WeldaNix.ClientClass;
using ClientServerCommon;
using Protocols = com.weldanix.corgi.protocol.Protocols;

/// <summary>
/// Implements IBusiness by delegating to one IClientHelper instance. It keeps only the state needed
/// across the two-step login and the error-code name map. Everything else is either passed straight
/// through or handed to RequestMgr.
/// </summary>
public class ServerBusiness : IBusiness
{
    /// <summary>
    /// Interface server host name taken from a successful auth login reply. OnLogin stores it just
    /// before connecting, and Dispose resets it to an empty string.
    /// </summary>
    private string ISName;
    /// <summary>
    /// Interface server port from the same auth reply; it is 0 after Dispose.
    /// </summary>
    private int ISPort;
    /// <summary>
    /// Login type from the auth reply. It is kept because OnISConnected, which answers the caller
    /// later, does not receive it but must put it into the LoginResponse.
    /// </summary>
    private int loginType;
    /// <summary>
    /// Account identifier recorded when a login request is sent: the account name for Login, or the
    /// decimal text of the numeric ID for the QQ and Facebook logins. OnQueryMyData copies it into
    /// the responses it builds for a found or missing avatar.
    /// </summary>
    private string lgAcc;
    /// <summary>
    /// The single helper that carries all traffic. It exists as soon as the object is built, but it
    /// has no reply handlers until Initialze assigns them.
    /// </summary>
    private IClientHelper clHlp = new ClientHelper();
    /// <summary>
    /// Maps each static int constant of Protocols to that constant's field name. InitPrtEnum fills
    /// it, and PtrErrStr reads it to find error text.
    /// </summary>
    Dictionary<int, string> prtEnum = new Dictionary<int, string>();

    /// <summary>
    /// Does no setup. The helper already exists from its field initializer, but Initialze must
    /// still be called to build the error map and register the reply handlers.
    /// </summary>
    public ServerBusiness()
    {
    }

    /// <summary>
    /// Prepares the object in a fixed order: build the error-code map, initialize the helper, then
    /// assign one handler per reply type. Calling it a second time gives the same wiring, and
    /// InitPrtEnum simply rewrites the same keys.
    /// </summary>
    public void Initialze()
    {
        // Runs first so that PtrErrStr can name codes for any reply handled after this method
        // returns.
        InitPrtEnum();
        clHlp.Initialize(true);

        // Delegate members are set with = and not +=, so each reply type has one receiver here and
        // a later assignment replaces it.
        clHlp.OnQueryManifest = new OnQueryManifest(OnQueryManifest);
        clHlp.OnISConnected = new OnISConnected(OnISConnected);
        clHlp.OnISDisconnected = new OnISDisconnect(OnISDisconnected);
        clHlp.OnCreateAccount = new OnCreateAccount(OnCreateAccount);
        clHlp.OnLogin = new OnLogin(OnLogin);
        clHlp.OnSendAPNToken = new OnSendAPNToken(OnSendAPNToken);
        clHlp.OnQueryPlayerData = new OnQueryPlayerData(OnQueryPlayerData);
        clHlp.OnChooseProficient = new OnChooseProficient(OnChooseProficient);
        clHlp.OnTrainPlayerProperty = new OnTrainPlayerProperty(OnTrainPlayerProperty);
        clHlp.OnQueryMyData = new OnQueryMyData(OnQueryMyData);
        clHlp.OnCreateAvatar = new OnCreateAvatar(OnCreateAvatar);
        clHlp.OnQueryInitData = new OnQueryInitData(OnQueryInitData);
        clHlp.OnQueryOpponents = new OnQueryOpponents(OnQueryOpponents);
        clHlp.OnCombat = new OnCombat(OnCombat);
        clHlp.OnAddCombatMessage = new OnAddCombatMessage(OnAddCombatMessage);
        clHlp.OnQueryCombatRecord = new OnQueryCombatRecord(OnQueryCombatRecord);
        clHlp.OnAddCombatBonus = new OnAddCombatBonus(OnAddCombatBonus);
        clHlp.OnSynchronizeMoney = new OnSynchronizeMoney(OnSynchronizeMoney);
        clHlp.OnBuyPoint = new OnBuyPoint(OnBuyPoint);
        clHlp.OnQueryWeaponCategoryList = new OnQueryWeaponCategoryList(OnQueryWeaponCategoryList);
        clHlp.OnEquipWeapon = new OnEquipWeapon(OnEquipWeapon);
        clHlp.OnRaffleWeapon = new OnRaffleWeapon(OnRaffleWeapon);
        clHlp.OnUnequipWeapon = new OnUnequipWeapon(OnUnequipWeapon);
        clHlp.OnFuseWeapon = new OnFuseWeapon(OnFuseWeapon);
        clHlp.OnSharpenWeapon = new OnSharpenWeapon(OnSharpenWeapon);
        clHlp.OnAddSkill = new OnAddSkill(OnAddSkill);
        clHlp.OnRemoveSkill = new OnRemoveSkill(OnRemoveSkill);
        clHlp.OnUpgradeSkill = new OnUpgradeSkill(OnUpgradeSkill);
        clHlp.OnUpgradeEquipmentLevel = new OnUpgradeEquipmentLevel(OnUpgradeEquipmentLevel);
        clHlp.OnUpgradeEquipmentQuality = new OnUpgradeEquipmentQuality(OnUpgradeEquipmentQuality);
        clHlp.OnFillUpgradeEquipmentQualityMaterial = new OnFillUpgradeEquipmentQualityMaterial(OnFillUpgradeEquipmentQualityMaterial);
        clHlp.OnInheritEquipment = new OnInheritEquipment(OnInheritEquipment);
        clHlp.OnChangeFacade = new OnChangeFacade(OnChangeFacade);
        clHlp.OnQueryGoodsList = new OnQueryGoodsList(OnQueryGoodsList);
        clHlp.OnBuyGoods = new OnBuyGoods(OnBuyGoods);
        clHlp.OnApplePurchase = new OnApplePurchase(OnApplePurchase);
        clHlp.OnApplePurchaseTest = new OnApplePurchaseTest(OnApplePurchaseTest);
        clHlp.OnUseConsumable = new OnUseConsumable(OnUseConsumable);
        clHlp.OnExchangeGameMoney = new OnExchangeGameMoney(OnExchangeGameMoney);
        clHlp.OnQueryFriendList = new OnQueryFriendList(OnQueryFriendList);
        clHlp.OnAddFriend = new OnAddFriend(OnAddFriend);
        clHlp.OnRemoveFriend = new OnRemoveFriend(OnRemoveFriend);
        clHlp.OnReportAddingQQFriend = new OnReportAddingQQFriend(OnReportAddingQQFriend);
        clHlp.OnUpdateFacebookInfo = new OnUpdateFacebookInfo(OnUpdateFacebookInfo);
        clHlp.OnUpdateFacebookFriends = new OnUpdateFacebookFriends(OnUpdateFacebookFriends);
        clHlp.OnReportSendingMicroblog = new OnReportSendingMicroblog(OnReportSendingMicroblog);
        clHlp.OnUpdatePassword = new OnUpdatePassword(OnUpdatePassword);
        clHlp.OnSetEmail = new OnSetEmail(OnSetEmail);
        clHlp.OnUpdateName = new OnUpdateName(OnUpdateName);
        clHlp.OnRefreshWeaponSkill = new OnRefreshWeaponSkill(OnRefreshWeaponSkill);
        clHlp.OnSaveWeaponSkill = new OnSaveWeaponSkill(OnSaveWeaponSkill);
        clHlp.OnSetReferrerCode = new OnSetReferrerCode(OnSetReferrerCode);
        clHlp.OnQueryRankList = new OnQueryRankList(OnQueryRankList);
        clHlp.OnAddFollowerSlot = new OnAddFollowerSlot(OnAddFollowerSlot);
        clHlp.OnRecruitFollower = new OnRecruitFollower(OnRecruitFollower);
        clHlp.OnRemoveFollower = new OnRemoveFollower(OnRemoveFollower);
        // The helper's end-follower-work reply goes to OnGatherFollowerWork, which matches the
        // GatherFollowerWork request below. The steal-income reply goes to OnStealFollowerWork, so
        // these handler names differ from the helper's member names.
        clHlp.OnEndFollowerWork = new OnEndFollowerWork(OnGatherFollowerWork);
        clHlp.OnStealFollowerWorkIncome = new OnStealFollowerWorkIncome(OnStealFollowerWork);
        clHlp.OnQueryFollowerWorkInfo = new OnQueryFollowerWorkInfo(OnQueryFollowerWorkInfo);
        clHlp.OnQueryCombatMessageList = new OnQueryCombatMessageList(OnQueryCombatMessageList);
        clHlp.OnAddCombatMessageContent = new OnAddCombatMessageContent(OnAddCombatMessageContent);
        clHlp.OnUpdateChallengeMessage = new OnUpdateChallengeMessage(OnUpdateChallengeMessage);
        clHlp.OnChat = new OnChat(OnChat);
        clHlp.OnAddWorldChatMessage = new OnAddWorldChatMessage(OnAddWorldChatMessage);
        clHlp.OnEnterWorldChatChannel = new OnEnterWorldChatChannel(OnEnterWorldChatChannel);
        clHlp.OnAddSystemMessage = new OnAddSystemMessage(OnAddSystemMessage);
        clHlp.OnEnterGuildChatChannel = new OnEnterGuildChatChannel(OnEnterGuildChatChannel);
        clHlp.OnAddGuildChatMessage = new OnAddGuildChatMessage(OnAddGuildChatMessage);
        // Quest query and do-quest replies go to the job-quest handlers, OnQueryJobQuest and
        // OnDoJobQuest, whose names differ from the helper members they fill.
        clHlp.OnQueryQuest = new OnQueryQuest(OnQueryJobQuest);
        clHlp.OnDoQuest = new OnDoQuest(OnDoJobQuest);
        clHlp.OnQueryStoryQuest = new OnQueryStoryQuest(OnQueryStoryQuest);
        clHlp.OnUpdateQuestNewFlag = new OnUpdateQuestNewFlag(OnUpdateQuestNewFlag);
        clHlp.OnFinishStoryQuest = new OnFinishStoryQuest(OnFinishStoryQuest);
        clHlp.OnQueryHelpQuestList = new OnQueryHelpQuestList(OnQueryHelpQuestList);
        clHlp.OnUpdateHelpQuest = new OnUpdateHelpQuest(OnUpdateHelpQuest);
        clHlp.OnAddAchievement = new OnAddAchievement(OnAddAchievement);
        clHlp.OnQueryAnnouncementList = new OnQueryAnnouncementList(OnQueryAnnouncementList);
        clHlp.OnQueryAvatarStatistics = new OnQueryAvatarStatistics(OnQueryAvatarStatistics);
        clHlp.OnUpdateAvatarStatistics = new OnUpdateAvatarStatistics(OnUpdateAvatarStatistics);
        clHlp.OnResetDungeon = new OnResetDungeon(OnResetDungeon);
        clHlp.OnQueryDungeonOwnerMoney = new OnQueryDungeonOwnerMoney(OnQueryDungeonOwnerMoney);
        clHlp.OnGetDungeonOwnerMoney = new OnGetDungeonOwnerMoney(OnGetDungeonOwnerMoney);
        clHlp.OnSellFacade = new OnSellFacade(OnSellFacade);
        clHlp.OnQueryFacadeGoodsList = new OnQueryFacadeGoodsList(OnQueryFacadeGoodsList);
        clHlp.OnApplyTournament = new OnApplyTournament(OnApplyTournament);
        clHlp.OnGetTournamentWager = new OnGetTournamentWager(OnGetTournamentWager);
        clHlp.OnQueryTournament = new OnQueryTournament(OnQueryTournament);
        clHlp.OnQueryGuild = new OnQueryGuild(OnQueryGuild);
        clHlp.OnCreateGuild = new OnCreateGuild(OnCreateGuild);
        clHlp.OnApplyJoinGuild = new OnApplyJoinGuild(OnApplyJoinGuild);
        clHlp.OnEditGuildDeclaration = new OnEditGuildDeclaration(OnEditGuildDeclaration);
        clHlp.OnPassiveQuitGuild = new OnPassiveQuitGuild(OnPassiveQuitGuild);
        clHlp.OnInitiativeQuitGuild = new OnInitiativeQuitGuild(OnInitiativeQuitGuild);
        clHlp.OnDonateGuildItem = new OnDonateGuildItem(OnDonateGuildItem);
        clHlp.OnConfirmJoinGuild = new OnConfirmJoinGuild(OnConfirmJoinGuild);
        clHlp.OnAppointPost = new OnAppointPost(OnAppointPost);
        clHlp.OnConfirmInviteJoinGuild = new OnConfirmInviteJoinGuild(OnConfirmInviteJoinGuild);
        clHlp.OnGetGuildMonsterReward = new OnGetGuildMonsterReward(OnGetGuildMonsterReward);
        clHlp.OnInviteJoinGuild = new OnInviteJoinGuild(OnInviteJoinGuild);
        clHlp.OnSellEquipment = new OnSellEquipment(OnSellEquipment);
        clHlp.OnSellConsumable = new OnSellConsumable(OnSellConsumable);
        clHlp.OnOpenProtectFollower = new OnOpenProtectFollower(OnOpenProtectFollower);
        clHlp.OnUpdateDailyTask = new OnUpdateDailyTask(OnUpdateDailyTask);
    }

    /// <summary>
    /// Tears down the session: clears the stored interface address, disconnects the helper and
    /// empties the error map. The reply handlers stay assigned, so only the map needs Initialze to
    /// run again.
    /// </summary>
    public void Dispose()
    {
        ISName = string.Empty;
        ISPort = 0;
        clHlp.DisconnectIS();
        // Cleared last. Until InitPrtEnum runs again, any failure reply formats as "Undefined
        // error" plus the code in lower-case hex.
        prtEnum.Clear();
    }

    /// <summary>
    /// Forwards the tick to the helper. This class keeps no timer or queue of its own, so it
    /// depends on its owner to keep calling this.
    /// </summary>
    public void Update()
    {
        clHlp.Update();
    }

    #region Request

    /// <summary>
    /// Asks the auth server for the manifest, sending version and device details, and returns the
    /// helper's bool. The reply is handled by OnQueryManifest.
    /// </summary>
    public bool QueryManifest(string authServerHostName, int port,
        int resourceVersion, int version, string udid, string gameInstanceUDID, string deviceType,
        string osVersion, int device, int channelID, int callback)
    {
        // Logs only the host and port, not the device identifiers.
        Debug.Log(string.Format("QueryManifest : {0}:{1}", authServerHostName, port));

        return clHlp.QueryManifest(authServerHostName, port, resourceVersion, version,
            udid, gameInstanceUDID, deviceType, osVersion, device, channelID, callback);
    }

    /// <summary>
    /// On success, the response carries the server's resource version and upgrade URL. On failure,
    /// the raw result code goes into the response instead of PtrErrStr text, so the caller receives
    /// a number rather than a message.
    /// </summary>
    private void OnQueryManifest(int result, int resourceVersion, string attachedContent, string upgradeURL, int callback)
    {
        if (result == Protocols.E_AUTH_QUERY_MANIFEST_SUCCESS)
        {
            RequestMgr.Inst.Response(new CheckVersionResponse(callback, resourceVersion, upgradeURL));
        }
        else
        {
            RequestMgr.Inst.Response(new CheckVersionResponse(callback, result));
        }
    }

    /// <summary>
    /// Sends an account-creation request to the auth server. The reply comes to OnCreateAccount,
    /// which answers with a CreateAccountResponse.
    /// </summary>
    public bool CreatAccount(string authSrvHost, int authSrvPort, string acc, 
        string udid, string gameInstanceUDID, int platformType, int callback)
    {
        return clHlp.CreatAccount(authSrvHost, authSrvPort, acc, udid, gameInstanceUDID, platformType, callback);
    }

    /// <summary>
    /// Starts the two-step login with account and password. The account is stored before sending so
    /// OnQueryMyData can echo it later. The return value only tells whether the helper accepted the
    /// request; the LoginResponse arrives later from OnLogin on failure or OnISConnected otherwise.
    /// </summary>
    public bool Login(string serverIP, int serverPort, string acc, string pwd, int ver,
        string udid, string gameInstanceUDID, string deviceType, string osVersion, int platformType, int callback)
    {
        // Logs the auth endpoint, which is a different address from the interface server address
        // that OnLogin logs.
        Debug.Log(string.Format("Login : {0}:{1}", serverIP, serverPort));
        lgAcc = acc;
        return clHlp.Login(serverIP, serverPort, acc, pwd, ver, udid, gameInstanceUDID, deviceType, osVersion, platformType, callback);
    }

    /// <summary>
    /// QQ variant of the two-step login. Its reply comes through the same OnLogin handler, so the
    /// connection step that follows is identical.
    /// </summary>
    public bool QQLogin(string authServerHostName, int port,
        long qq, byte[] sigKey, int sex, int age, int faceID, string nickName, string displayName, List<int> qqPriviledge,
        int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int platformType, int callback)
    {
        Debug.Log(string.Format("Login : {0}:{1}", authServerHostName, port));
        // The numeric account is kept as decimal text, so 10001 becomes "10001" and lgAcc is a
        // string for every login kind.
        lgAcc = qq.ToString();

        return clHlp.QQLogin(authServerHostName, port, qq, sigKey,
            sex, age, faceID, nickName, displayName, qqPriviledge, version, udid, gameInstanceUDID, deviceType, osVersion, platformType, callback);
    }

    /// <summary>
    /// Facebook variant of the login. It shares OnLogin and OnISConnected with the other two login
    /// methods.
    /// </summary>
    public bool FacebookLogin(string authServerHostName, int port,
        long uid, string token,
        int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int platformType, int callback)
    {
        Debug.Log(string.Format("Login : {0}:{1}", authServerHostName, port));
        // Applies the same decimal-text conversion as QQLogin, here to the Facebook user ID.
        lgAcc = uid.ToString();

        return clHlp.FacebookLogin(authServerHostName, port, uid, token, version,
            udid, gameInstanceUDID, deviceType, osVersion, platformType, callback);
    }

    /// <summary>
    /// Disconnects from the interface server and returns true regardless of outcome. The callback
    /// is not used, so no response is sent for it here.
    /// </summary>
    public bool Logout(int callback)
    {
        clHlp.DisconnectIS();
        return true;
    }

    /// <summary>
    /// Registers the device push token. The reply goes to OnSendAPNToken, which sends a
    /// GenericResponse.
    /// </summary>
    public bool SendAPNToken(byte[] token, int callback)
    {
        return clHlp.SendAPNToken(token, callback);
    }

    /// <summary>
    /// Asks for the logged-in player's own data. OnQueryMyData pairs the reply with the account
    /// stored at login.
    /// </summary>
    public bool QueryMyData(int callback)
    {
        return clHlp.QueryMyData(callback);
    }

    /// <summary>
    /// Requests the initial game data, which OnQueryInitData wraps in a QueryInitDataResponse.
    /// </summary>
    public bool QueryInitData(int callback)
    {
        return clHlp.QueryInitData(callback);
    }

    /// <summary>
    /// Sends the new avatar's name, resource ID and both facade lists. OnCreateAvatar replies with
    /// a CreateAvatarResponse that carries no data.
    /// </summary>
    public bool CreateAvatar(string avatarName, int avatarResID, List<int> facades, List<int> additionalFacades, int callback)
    {
        return clHlp.CreateAvatar(avatarName, avatarResID, facades, additionalFacades, callback);
    }

    /// <summary>
    /// Sends the chosen proficiency type. On success, OnChooseProficient returns the weapons and
    /// avatar properties the server sends back.
    /// </summary>
    public bool ChooseProficient(int proficientType, int callback)
    {
        return clHlp.ChooseProficient(proficientType, callback);
    }

    /// <summary>
    /// The success response carries the server's weapon list and properties; the failure response
    /// carries only the error text.
    /// </summary>
    private void OnChooseProficient(int result, List<Weapon> weapons, AvatarProperty avatarProperty, int callback)
    {
        if (result == Protocols.E_GAME_CHOOSE_PROFICIENT_SUCCESS)
        {
            RequestMgr.Inst.Response(new ChooseProficientResponse(callback, weapons, avatarProperty));
        }
        else
        {
            RequestMgr.Inst.Response(new ChooseProficientResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Sends the training type, the save flag and the value deltas. The reply carries no data and
    /// becomes a GenericResponse in OnTrainPlayerProperty.
    /// </summary>
    public bool TrainPlayerProperty(int trainType, bool isSave, List<DeltaValue> deltaValues, int callback)
    {
        return clHlp.TrainPlayerProperty(trainType, isSave, deltaValues, callback);
    }

    /// <summary>
    /// Typical handler shape: on the success code, a GenericResponse with just the callback; on any
    /// other code, one with PtrErrStr text. The caller therefore learns success or an error message
    /// but gets no data. Unlike most handlers, this one is public.
    /// </summary>
    public void OnTrainPlayerProperty(int result, int callback)
    {
        if (result == Protocols.E_GAME_TRAIN_PLAYER_PROPERTY_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Asks for another player's data by account ID and combat type. OnQueryPlayerData writes
    /// experience and money into the result before responding.
    /// </summary>
    public bool QueryPlayerData(int accountID, int combatType, int callback)
    {
        return clHlp.QueryPlayerData(accountID, combatType, callback);
    }

    /// <summary>
    /// Requests an opponent list for the given list ID. OnQueryOpponents returns the opponents
    /// together with a cooldown value.
    /// </summary>
    public bool QueryOpponents(int listID, int callback)
    {
        return clHlp.QueryOpponents(listID, callback);
    }

    /// <summary>
    /// Starts a combat. The reply goes to OnCombat, which for some failure codes also changes
    /// cached player data and UI before responding.
    /// </summary>
    public bool Combat(int recordID, int opponentID, int combatType, int dungeonMasterID, int callback)
    {
        return clHlp.Combat(recordID, opponentID, combatType, dungeonMasterID, callback);
    }

    /// <summary>
    /// Fetches a stored combat by its GUID. The reply becomes a QueryCombatRecordResponse holding
    /// the GUID and the combat result.
    /// </summary>
    public bool QueryCombatRecord(System.Guid combatGuid, int callback)
    {
        return clHlp.QueryCombatRecord(combatGuid, callback);
    }

    /// <summary>
    /// Passes the bonus and skill-stone amounts. OnAddCombatBonus answers with a GenericResponse
    /// and does not forward the echoed amounts.
    /// </summary>
    public bool AddCombatBonus(int bouns, int skillStone, int callback)
    {
        return clHlp.AddCombatBonus(bouns, skillStone, callback);
    }

    /// <summary>
    /// Asks the server for current balances. OnSynchronizeMoney returns game money, real money and
    /// VIP level.
    /// </summary>
    public bool SynchronizeMoney(int callback)
    {
        return clHlp.SynchronizeMoney(callback);
    }
    /// <summary>
    /// Success builds an UpdateCurrencyResponse from the three server values; failure gives only
    /// the error text.
    /// </summary>
    private void OnSynchronizeMoney(int result, int gameMoney, int realMoney, int vip, int callback)
    {
        if (result == Protocols.E_GAME_SYNCHRONIZE_MONEY_SUCCESS)
        {
            RequestMgr.Inst.Response(new UpdateCurrencyResponse(callback, gameMoney, realMoney, vip));
        }
        else
        {
            RequestMgr.Inst.Response(new UpdateCurrencyResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Buys the given point type. OnBuyPoint answers with a GenericResponse.
    /// </summary>
    public bool BuyPoint(int pointType, int callback)
    {
        return clHlp.BuyPoint(pointType, callback);
    }

    void OnBuyPoint(int result, int callback)
    {
        if (result == Protocols.E_GAME_BUY_POINT_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }


    /// <summary>
    /// Equips the weapon with this GUID. OnEquipWeapon reports it with an EquipWeaponResponse
    /// flagged true, the same response type that unequipping uses with false.
    /// </summary>
    public bool EquipWeapon(System.Guid newWeaponGuid, int callback)
    {
        return clHlp.EquipWeapon(newWeaponGuid, callback);
    }

    /// <summary>
    /// Requests a weapon raffle. OnRaffleWeapon returns the new weapons, skills, currency type and
    /// money change.
    /// </summary>
    public bool RaffleWeapon(int specificWeaponID, int raffleType, int level, int callback)
    {
        return clHlp.RaffleWeapon(specificWeaponID, raffleType, level, callback);
    }

    public bool ReplaceWeapon(System.Guid oldWeaponGuid, System.Guid newWeaponGuid, int callback)
    {
        return clHlp.ReplaceWeapon(oldWeaponGuid, newWeaponGuid, callback);
    }

    /// <summary>
    /// Unequips the weapon by GUID. OnUnequipWeapon answers with an EquipWeaponResponse flagged
    /// false.
    /// </summary>
    public bool UnequipWeapon(System.Guid weaponGuid, int callback)
    {
        return clHlp.UnequipWeapon(weaponGuid, callback);
    }

    /// <summary>
    /// Fuses the second weapon into the first using a material and an index. OnFuseWeapon responds
    /// with the two GUIDs.
    /// </summary>
    public bool FuseWeapon(System.Guid baseWeapon, System.Guid fusionWeapon, int fusionMaterial, int randomIdx, int callback)
    {
        return clHlp.FuseWeapon(baseWeapon, fusionWeapon, fusionMaterial, randomIdx, callback);
    }

    /// <summary>
    /// Sharpens a weapon with a stone ID and a time value. OnSharpenWeapon returns the sharpen time
    /// reported by the server.
    /// </summary>
    public bool SharpenWeapon(System.Guid weapon, int sharpenStoneID, long sharpenStoneTime, int callback)
    {
        return clHlp.SharpenWeapon(weapon, sharpenStoneID, sharpenStoneTime, callback);
    }

    public bool QueryWeaponCategoryList(int callback)
    {
        return clHlp.QueryWeaponCategoryList(callback);
    }

    public bool QueryGoodsList(int callback)
    {
        return clHlp.QueryGoodsList(callback);
    }

    /// <summary>
    /// Sends goods ID, count and price. OnBuyGoods returns the currency type, the money change and
    /// the bought items.
    /// </summary>
    public bool BuyGoods(int goodsID, int count, int price, int callback)
    {
        return clHlp.BuyGoods(goodsID, count, price, callback);
    }

    /// <summary>
    /// Passes the raw purchase receipt bytes. OnApplePurchase picks one of three response forms
    /// according to the result code.
    /// </summary>
    public bool ApplePurchase(byte[] paymentTransactionReceipt, int callback)
    {
        return clHlp.ApplePurchase(paymentTransactionReceipt, callback);
    }

    /// <summary>
    /// Makes a test purchase by goods ID and count. The reply goes to OnApplePurchaseTest.
    /// </summary>
    public bool ApplePurchaseTest(int goodsID, int count, int callback)
    {
        return clHlp.ApplePurchaseTest(goodsID, count, callback);
    }

    /// <summary>
    /// Sends the full list of facade IDs to wear. OnChangeFacade replies with a
    /// ChangeFacadesResponse.
    /// </summary>
    public bool ChangeFacade(List<int> facadesID, int callback)
    {
        return clHlp.ChangeFacade(facadesID, callback);
    }

    public bool SellFacade(int facadeId, int callBack)
    {
        return clHlp.SellFacade(facadeId, callBack);
    }

    /// <summary>
    /// Sends the avatar level and facade IDs. OnQueryFacadeGoodsList returns the matching goods
    /// list.
    /// </summary>
    public bool QueryFacadeGoodsList(int avatarLv, List<int> facadeIdList, int callBack)
    {
        return clHlp.QueryFacadeGoodsList(avatarLv, facadeIdList, callBack);
    }

    public bool QueryFriendList(int callback)
    {
        // The list type is fixed to FRIEND_INITIATIVE, so callers cannot ask for another type
        // through this method. OnQueryFriendList also ignores the type echoed back.
        return clHlp.QueryFriendList(QUERY_FRIEND_LIST_TYPE.FRIEND_INITIATIVE, callback);
    }

    /// <summary>
    /// Adds a friend by name. On success, OnAddFriend returns the new Friend.
    /// </summary>
    public bool AddFriend(string friendName, int callback)
    {
        return clHlp.AddFriend(friendName, callback);
    }

    /// <summary>
    /// Removes a friend by ID. OnRemoveFriend echoes the removed account ID so the caller can drop
    /// it locally.
    /// </summary>
    public bool RemoveFriend(int friendID, int callBack)
    {
        return clHlp.RemoveFriend(friendID, callBack);
    }

    /// <summary>
    /// Reports how many QQ friends were added. The reply handler sends a GenericResponse without
    /// error text whatever the result.
    /// </summary>
    public bool ReportAddingQQFriend(int count, int callback)
    {
        return clHlp.ReportAddingQQFriend(count, callback);
    }

    /// <summary>
    /// Sends the Facebook user ID and token. OnUpdateFacebookInfo replies without data.
    /// </summary>
    public bool UpdateFacebookInfo(long facebookUID, string token, int callback)
    {
        return clHlp.UpdateFacebookInfo(facebookUID, token, callback);
    }

    /// <summary>
    /// Sends the friends' Facebook IDs. OnUpdateFacebookFriends returns a list of Friend entries.
    /// </summary>
    public bool UpdateFacebookFriends(List<long> friendsFacebookUID, int callback)
    {
        return clHlp.UpdateFacebookFriends(friendsFacebookUID, callback);
    }

    /// <summary>
    /// As with ReportAddingQQFriend, the reply always becomes a GenericResponse without error text.
    /// </summary>
    public bool ReportSendingMicroblog(int callback)
    {
        return clHlp.ReportSendingMicroblog(callback);
    }

    /// <summary>
    /// Uses a consumable by ID. The reply becomes a UseConsumableResponse.
    /// </summary>
    public bool UseConsumable(int consumableID, int callback)
    {
        return clHlp.UseConsumable(consumableID, callback);
    }

    public bool UpdatePassword(string newPwd, int callBack)
    {
        return clHlp.UpdatePassword(newPwd, callBack);
    }

    /// <summary>
    /// Although this method's name is lower-case, it calls the helper's SetEmail, and that reply
    /// goes to OnSetEmail.
    /// </summary>
    public bool setEmail(string emails, int callBack)
    {
        return clHlp.SetEmail(emails, callBack);
    }

    public bool UpdateName(string name, int callBack)
    {
        return clHlp.UpdateName(name, callBack);
    }

    /// <summary>
    /// Sends the currency type, the weapon GUID and the number of locked skills.
    /// OnRefreshWeaponSkill answers without skill data.
    /// </summary>
    public bool RefreshWeaponSkill(int currencyType, System.Guid weaponGuid, int lockedNumber, int callBack)
    {
        return clHlp.RefreshWeaponSkill(currencyType, weaponGuid, lockedNumber, callBack);
    }

    /// <summary>
    /// Saves the listed skill IDs onto the weapon. OnSaveWeaponSkill answers without data.
    /// </summary>
    public bool SaveWeaponSkill(System.Guid weaponGuid, List<int> skillIDs, int callBack)
    {
        return clHlp.SaveWeaponSkill(weaponGuid, skillIDs, callBack);
    }

    /// <summary>
    /// Sets a referrer code. On success, OnSetReferrerCode returns the referring Friend.
    /// </summary>
    public bool SetReferrerCode(string refercode, int callBack)
    {
        return clHlp.SetReferrerCode(refercode, callBack);
    }

    /// <summary>
    /// OnQueryRankList echoes the type along with the rank list, so the caller can tell which list
    /// arrived.
    /// </summary>
    public bool QueryRankList(int type, int callback)
    {
        return clHlp.QueryRankList(type, callback);
    }

    /// <summary>
    /// Sends a chat message of the given type to an account ID. OnChat reports only success or
    /// error text.
    /// </summary>
    public bool Chat(int accountID, string content, int chatType, int callback)
    {
        return clHlp.Chat(accountID, content, chatType, callback);
    }

    /// <summary>
    /// The bool enters or leaves the world channel. A successful reply carries a list of chat
    /// messages.
    /// </summary>
    public bool EnterWorldChatChannel(bool entered, int callback)
    {
        return clHlp.EnterWorldChatChannel(entered, callback);
    }

    /// <summary>
    /// Does the same for the guild channel identified by guildID. The reply goes to
    /// OnEnterGuildChatChannel.
    /// </summary>
    public bool EnterGuildChatChannel(bool entered, int guildID, int callback)
    {
        return clHlp.EnterGuildChatChannel(entered, guildID, callback);
    }

    public bool AddFollowerSlot(int callback)
    {
        return clHlp.AddFollowerSlot(callback);
    }

    /// <summary>
    /// Recruits a follower with the GUID, both account IDs and a duration. OnRecruitFollower
    /// returns the follower's work info.
    /// </summary>
    public bool RecruitFollower(System.Guid guid, int opponentAccountID, int followerAccountID, long timeDuration, int callback)
    {
        return clHlp.RecruitFollower(guid, opponentAccountID, followerAccountID, timeDuration, callback);
    }

    public bool RemoveFollower(int followerAccountID, int callback)
    {
        return clHlp.RemoveFollower(followerAccountID, callback);
    }

    /// <summary>
    /// Calls the helper's EndFollowerWork with fixed false and 0 for its extra parameters, so this
    /// method can only send that one variant. The reply lands in OnGatherFollowerWork.
    /// </summary>
    public bool GatherFollowerWork(int followerAccountID, int callback)
    {
        return clHlp.EndFollowerWork(followerAccountID, false, callback, 0);
    }

    /// <summary>
    /// OnStealFollowerWork sorts the reply into one of four StealFollowerWorkResponse results.
    /// </summary>
    public bool StealFollowerWork(int masterAccountID, int followerAccountID, int callback)
    {
        return clHlp.StealFollowerWorkIncome(masterAccountID, followerAccountID, callback);
    }

    /// <summary>
    /// Queries follower work info for a master account. The reply becomes a
    /// QueryPlayerFollowerWorkResponse.
    /// </summary>
    public bool QuerFollowerWorkInfo(int masterAccountID, int callback)
    {
        return clHlp.QueryFollowerWorkInfo(masterAccountID, callback);
    }

    public bool AddSkill(System.Guid weapon, int skillStoneID, int callback)
    {
        return clHlp.AddSkill(weapon, skillStoneID, callback);
    }

    public bool RemoveSkill(System.Guid weapon, int skillStoneID, int callback)
    {
        return clHlp.RemoveSkill(weapon, skillStoneID, callback);
    }

    /// <summary>
    /// Upgrades a skill, optionally as a VIP upgrade. OnUpgradeSkill treats a degraded level as a
    /// result with data too.
    /// </summary>
    public bool UpgradeSkill(int skillID, bool isVipLevelUp, int callback)
    {
        return clHlp.UpgradeSkill(skillID, isVipLevelUp, callback);
    }

    /// <summary>
    /// The reply is handled by OnQueryJobQuest.
    /// </summary>
    public bool QueryQuest(int callback)
    {
        return clHlp.QueryQuest(callback);
    }

    /// <summary>
    /// Upgrades the level of the equipment with this GUID. The reply is the generic
    /// success-or-error shape.
    /// </summary>
    public bool UpgradeEquipmentLevel(System.Guid guid, int callback)
    {
        return clHlp.UpgradeEquipmentLevel(guid, callback);
    }

    private void OnUpgradeEquipmentLevel(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPGRADE_EQUIPMENT_LEVEL_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Upgrades equipment quality by GUID. The reply is handled by OnUpgradeEquipmentQuality with
    /// the generic shape.
    /// </summary>
    public bool UpgradeEquipmentQuality(System.Guid guid, int callback)
    {
        return clHlp.UpgradeEquipmentQuality(guid, callback);
    }

    private void OnUpgradeEquipmentQuality(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPGRADE_EQUIPMENT_QUALITY_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Sends the item GUID and the material deltas. The reply is generic.
    /// </summary>
    public bool FillUpgradeEquipmentQualityMaterial(System.Guid guid, List<DeltaValue> valueList, int callback)
    {
        return clHlp.FillUpgradeEquipmentQualityMaterial(guid, valueList, callback);
    }

    private void OnFillUpgradeEquipmentQualityMaterial(int result, int callback)
    {
        if (result == Protocols.E_GAME_FILL_UPGRADE_EQUIPMENT_QUALITY_MATERIAL_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// The first GUID is the equipment that inherits and the second the one inherited from, passed
    /// to the helper in that order.
    /// </summary>
    public bool InheritEquipment(System.Guid inheritGuid, System.Guid beInheritGuid, int callback)
    {
        return clHlp.InheritEquipment(inheritGuid, beInheritGuid, callback);
    }

    private void OnInheritEquipment(int result, int callback)
    {
        if (result == Protocols.E_GAME_INHERITE_EQUIPMENT_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Sells equipment by GUID. OnSellEquipment answers with success or error text.
    /// </summary>
    public bool SellEquipment(System.Guid guid, int callback)
    {
        return clHlp.SellEquipment(guid, callback);
    }

    private void OnSellEquipment(int result, int callback)
    {
        if (result == Protocols.E_GAME_SELL_EQUIPMENT_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Handles the reply to OpenProtectFollower, the request further down, with the same generic
    /// shape.
    /// </summary>
    private void OnOpenProtectFollower(int result, int callback)
    {
        if (result == Protocols.E_GAME_OPEN_PROTECT_FOLLOWER_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Sends the task step number. The reply is generic.
    /// </summary>
    public bool UpdateDailyTask(int step, int callback)
    {
        return clHlp.UpdateDailyTask(step, callback);
    }

    private void OnUpdateDailyTask(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPDATE_DAILY_TASK_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Sells a consumable by ID. OnSellConsumable answers with success or error text.
    /// </summary>
    public bool SellConsumable(int consumableID, int callback)
    {
        return clHlp.SellConsumable(consumableID, callback);
    }

    private void OnSellConsumable(int result, int callback)
    {
        if (result == Protocols.E_GAME_SELL_CONSUMABLE_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// The helper takes questPointTime and remainingQuestPoint before completePercentage, so the
    /// arguments are reordered here. Check both orders whenever either signature changes.
    /// </summary>
    public bool DoJobQuest(int questID, int completePercentage, long questPointTime, int remainingQuestPoint, int callback)
    {
        return clHlp.DoQuest(questID, questPointTime, remainingQuestPoint, completePercentage, callback);
    }

    //查询节点任务
    public bool QueryStoryQuest(int callback)
    {
        return clHlp.QueryStoryQuest(callback);
    }

    //更新节点任务提示
    public bool UpdateQuestNewFlag(int questID, int callback)
    {
        return clHlp.UpdateQuestNewFlag(questID, callback);
    }

    //完成节点任务
    public bool FinishStoryQuest(int questID, System.Guid guid, int callback)
    {
        return clHlp.FinishStoryQuest(questID, guid, callback);
    }

    //查询帮助任务
    public bool QueryHelpQuestList(int callback)
    {
        return clHlp.QueryHelpQuestList(callback);
    }

    //更新帮助任务
    public bool UpdateHelpQuest(int questID, int percentage, bool finished, int callback)
    {
        return clHlp.UpdateHelpQuest(questID, percentage, finished, callback);
    }

    /// <summary>
    /// Requests the combat message list. New messages pushed later arrive separately through
    /// OnAddCombatMessage.
    /// </summary>
    public bool QueryCombatMessageList(int callback)
    {
        return clHlp.QueryCombatMessageList(callback);
    }

    /// <summary>
    /// Sets the player's challenge message text. OnUpdateChallengeMessage reports only success or
    /// error.
    /// </summary>
    public bool UpdateChallengeMessage(string message, int callback)
    {
        return clHlp.UpdateChallengeMessage(message, callback);
    }

    /// <summary>
    /// Adds text content to the combat message identified by the GUID. The reply is generic.
    /// </summary>
    public bool AddCombatMessageContent(System.Guid guid, string content, int callback)
    {
        return clHlp.AddCombatMessageContent(guid, content, callback);
    }

    /// <summary>
    /// OnQueryAnnouncementList turns the popup count in the reply into two flags.
    /// </summary>
    public bool QueryAnnouncementList(int callback)
    {
        return clHlp.QueryAnnouncementList(callback);
    }

    public bool QueryAvatarStatistics(int callback)
    {
        return clHlp.QueryAvatarStatistics(callback);
    }

    /// <summary>
    /// Sends a list of statistics entries. The reply is generic.
    /// </summary>
    public bool UpdateAvatarStatistics(List<AvatarStatistics> avatarStatisticsList, int callback)
    {
        return clHlp.UpdateAvatarStatistics(avatarStatisticsList, callback);
    }

    /// <summary>
    /// Sends the dungeon ID and reset type. OnResetDungeon gives a generic reply.
    /// </summary>
    public bool ResetDungeon(int dungeonId, int resetType, int callBack)
    {
        return clHlp.ResetDungeon(dungeonId, resetType, callBack);
    }

    private void OnResetDungeon(int result, int callback)
    {
        if (result == Protocols.E_GAME_RESET_DUNGEON_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// A successful reply becomes a QueryDungeonMasterRewardResponse holding the money amount.
    /// </summary>
    public bool QueryDungeonOwnerMoney(int callback)
    {
        return clHlp.QueryDungeonOwnerMoney(callback);
    }

    private void OnQueryDungeonOwnerMoney(int result, int money, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_DUNGEON_OWNER_MONEY_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryDungeonMasterRewardResponse(callback, money));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Collects the dungeon owner money. A successful reply becomes a
    /// GetDungeonMasterRewardResponse with the amount.
    /// </summary>
    public bool GetDungeonOwnerMoney(int callback)
    {
        return clHlp.GetDungeonOwnerMoney(callback);
    }

    private void OnGetDungeonOwnerMoney(int result, int money, int callback)
    {
        if (result == Protocols.E_GAME_GET_DUNGEON_OWNER_MONEY_SUCCESS)
        {
            RequestMgr.Inst.Response(new GetDungeonMasterRewardResponse(callback, money));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    public bool QueryTournament(int tournamentID, int callBack)
    {
        return clHlp.QueryTournament(tournamentID, callBack);
    }

    /// <summary>
    /// Sends the level ID, both wagers and the buff flag. OnApplyTournament also notifies the arena
    /// register panel directly.
    /// </summary>
    public bool ApplyTournament(int levelID, int gameMoneyWager, int realMoneyWager, bool buffOpen, int callBack)
    {
        return clHlp.ApplyTournament(levelID, gameMoneyWager, realMoneyWager, buffOpen, callBack);
    }

    /// <summary>
    /// A successful reply returns both wager amounts.
    /// </summary>
    public bool GetTournamentWager(int callBack)
    {
        return clHlp.GetTournamentWager(callBack);
    }

    /// <summary>
    /// Looks up guilds by name. A successful reply returns the list of guilds.
    /// </summary>
    public bool QueryGuild(string unionName, int callBack)
    {
        return clHlp.QueryGuild(unionName, callBack);
    }

    public bool CreateGuild(string unionName, int callBack)
    {
        return clHlp.CreateGuild(unionName, callBack);
    }

    public bool ApplyJoinGuild(int guildID, int callBack)
    {
        return clHlp.ApplyJoinGuild(guildID, callBack);
    }

    public bool EditGuildDeclaration(string contents, int callBack)
    {
        return clHlp.EditGuildDeclaration(contents, callBack);
    }

    public bool InitiativeQuitGuild(int callBack)
    {
        return clHlp.InitiativeQuitGuild(callBack);
    }

    /// <summary>
    /// This method's name differs from the helper's DonateGuildItem. The reply carries the updated
    /// Guild.
    /// </summary>
    public bool DonateItemToUnion(int itemID, int itemCount, int callBack)
    {
        return clHlp.DonateGuildItem(itemID, itemCount, callBack);
    }

    public bool GetGuildMonsterReward(int callBack)
    {
        return clHlp.GetGuildMonsterReward(callBack);
    }

    /// <summary>
    /// Calls the helper's PassiveQuitGuild with the avatar ID. The reply becomes a
    /// PassiveQuiteGuildRespond.
    /// </summary>
    public bool PassitiveQuitGuild(int avaterID, int callBack)
    {
        return clHlp.PassiveQuitGuild(avaterID, callBack);
    }

    /// <summary>
    /// Sends the avatar ID and the authority ID to assign.
    /// </summary>
    public bool AppointPost(int avaterID, int authorityID, int callBack)
    {
        return clHlp.AppointPost(avaterID, authorityID, callBack);
    }

    /// <summary>
    /// Answers a join application with the avatar, an accept flag and the message ID. A successful
    /// reply returns the new member's data.
    /// </summary>
    public bool ConfirmJoinGuild(int avatarId, bool confirmed, long messageID, int callBack)
    {
        return clHlp.ConfirmJoinGuild(avatarId, confirmed, messageID, callBack);
    }

    /// <summary>
    /// Answers a guild invitation. The arguments run guild ID, flag, message ID, avatar ID, and are
    /// passed to the helper in that same order.
    /// </summary>
    public bool ConfirmInviteJoinGuild(int guildID, bool isConfirmed, long messageId, int avatarID, int callback)
    {
        return clHlp.ConfirmInviteJoinGuild(guildID, isConfirmed, messageId, avatarID, callback);
    }

    public bool InviteJoinGuild(int avatarID, int callBack)
    {
        return clHlp.InviteJoinGuild(avatarID, callBack);
    }

    /// <summary>
    /// Exchanges currency into game money. The reply is generic.
    /// </summary>
    public bool ExchangeGameMoney(int callBack)
    {
        return clHlp.ExchangeGameMoney(callBack);
    }

    /// <summary>
    /// The reply is handled by OnOpenProtectFollower.
    /// </summary>
    public bool OpenProtectFollower(int callBack)
    {
        return clHlp.OpenProtectFollower(callBack);
    }
    #endregion

    #region Response

    /// <summary>
    /// Success sends a CreateAccountResponse with no data; failure adds the error text.
    /// </summary>
    private void OnCreateAccount(int result, int callback)
    {
        if (result == Protocols.E_AUTH_CREATE_ACCOUNT_SUCCESS)
        {
            RequestMgr.Inst.Response(new CreateAccountResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new CreateAccountResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// First login step. On success, the interface address and login type are stored and a TCP
    /// connection is opened with the same callback, and no response is sent yet. On failure, the
    /// caller gets a LoginResponse at once with the error text, upgrade URL and upgrade message.
    /// </summary>
    void OnLogin(int result, int loginType, string _ISName, int _ISPort, string upgradeURL, string upgradeMessage, string configUpgradeURL, int configVersion, int callback)
    {
        if (result == Protocols.E_AUTH_LOGIN_SUCCESS)
        {
            ISName = _ISName;
            ISPort = _ISPort;
            // this. is needed because the parameter hides the field of the same name.
            this.loginType = loginType;
            Debug.Log(string.Format("Receive IS address: {0}:{1:d}", ISName, ISPort));

            // Passing the callback on lets the connection result answer the original login
            // request.
            clHlp.ConnectIS(ISName, ISPort, NetType.Type_TCPTelnet, callback);
        }
        else
        {
            RequestMgr.Inst.Response(new LoginResponse(callback, PtrErrStr(result), upgradeURL, upgradeMessage));
        }
    }

    void OnSendAPNToken(int result, int callback)
    {
        if (result == Protocols.E_GAME_SEND_APNTOKEN_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Second login step. A successful connection answers with the login type stored by OnLogin; if
    /// no auth login had set it, the field's default 0 would be sent. On failure, empty strings
    /// fill the upgrade fields.
    /// </summary>
    void OnISConnected(int result, int callback)
    {
        if (result == Protocols.E_INTERFACE_TOKEN_SUCCESS)
        {
            RequestMgr.Inst.Response(new LoginResponse(loginType, callback));
        }
        else
        {
            RequestMgr.Inst.Response(new LoginResponse(callback, PtrErrStr(result), string.Empty, string.Empty));
        }
    }

    /// <summary>
    /// Called when the interface connection drops. No request is tied to it, so it only calls
    /// RequestMgr.Inst.Broke.
    /// </summary>
    void OnISDisconnected()
    {
        RequestMgr.Inst.Broke();
    }

    /// <summary>
    /// Three outcomes: data found, no avatar yet, or error. Only the first two include lgAcc and
    /// the third-party name.
    /// </summary>
    void OnQueryMyData(int result, PlayerData playerData, string thirdPartyName, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_PLAYER_INFO_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryMyDataResponse(callback, lgAcc, thirdPartyName, playerData));
        }
        else if (result == Protocols.E_GAME_QUERY_PLAYER_INFO_NO_AVATAR)
        {
            // The cast picks the constructor overload taking PlayerData, since a bare null could
            // match more than one overload. The null tells the caller the account has no avatar.
            RequestMgr.Inst.Response(new QueryMyDataResponse(callback, lgAcc, thirdPartyName, (PlayerData)null));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryMyDataResponse(callback, PtrErrStr(result)));
        }
    }

    private void OnCreateAvatar(int result, int callback)
    {
        if (result == Protocols.E_GAME_CREATE_AVATAR_SUCCESS)
        {
            RequestMgr.Inst.Response(new CreateAvatarResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new CreateAvatarResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// A successful reply wraps the init data in a QueryInitDataResponse; failure gives error text.
    /// </summary>
    void OnQueryInitData(int result, InitData initData, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_INIT_DATA_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryInitDataResponse(callback, initData));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryInitDataResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// The cooldown value is passed through unchanged with the opponents.
    /// </summary>
    void OnQueryOpponents(int result, List<SocialUnit> opponents, long CDTime, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_OPPONENT_INFO_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryOpponentResponse(callback, opponents, CDTime));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryOpponentResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Besides plain success and plain failure, two failure groups change cached data and UI before
    /// the error response is sent.
    /// </summary>
    void OnCombat(int result, int combatType, CombatResult combatResult, bool opponentHasFollower, System.Guid guid, List<MasterFollowerUnit> followerList, int additionPlayerID, SocialUnit dungeonOwner, DungeonReward dungeonReward, int titleID, WeldaNix.ClientClass.Guild guild, int callback)
    {
        if (result == Protocols.E_COMBAT_COMBAT_SUCCESS)
        {
            RequestMgr.Inst.Response(new CombatResponse(callback, combatType, combatResult, opponentHasFollower, guid, followerList, additionPlayerID, dungeonOwner, dungeonReward, titleID, guild));
        }
        else if (result == Protocols.E_COMBAT_COMBAT_WITHMASTER_NOMASTER_FAILED)
        {
            // In combat with the player's own master, the seek-help flag and master-follower unit
            // are cleared. The self avatar icon is then refreshed through the main menu handler
            // for RefreshSelfAvatarIcon, called with null.
            if (PlayerCache.Inst.GameContext.CurrentCombatType == _CombatType.COMBAT_WITH_MASTER)
            {
                PlayerCache.Inst.MyPlayer.AvatarData.FriendUnit.IsSeekSaveHelp = false;
                PlayerCache.Inst.MyPlayer.AvatarData.MasterFollowerUnit = null;
                SysMainMenu.UIRefreshControl refreshCtr = GameMain.Inst.GetSysModule<SysMainMenu>().RefreshCtrManage;
                SysMainMenu.UIRefreshControl.RefreshControlHandler handlerCb = refreshCtr.GetHandlerCb(_RefreshControlType.RefreshSelfAvatarIcon);
                handlerCb(null);
            }
            else if (PlayerCache.Inst.GameContext.CurrentCombatType == _CombatType.COMBAT_WITH_FRIEND_MASTRE)
            {
                // For a friend's master, the friend is looked up by additionPlayerID and the flag
                // is cleared only if found, so an unknown ID changes nothing.
                if (PlayerCache.Inst.GetFriend(additionPlayerID) != null)
                {
                    PlayerCache.Inst.GetFriend(additionPlayerID).FriendUnit.IsSeekSaveHelp = false;
                }
            }

            // The error response is sent after the cache changes, so anything reacting to it
            // already sees the cleared state.
            RequestMgr.Inst.Response(new CombatResponse(callback, PtrErrStr(result)));
        }
        else if (result == Protocols.E_COMBAT_COMBAT_FAILED_OWNER_CHANGED || result == Protocols.E_COMBAT_COMBAT_FAILED_NO_OWNER)
        {
            // The reply's dungeonOwner replaces the master of the dungeon stored in
            // MasterDungeonIDCombatWith. This happens before the map refresh, so the map shows the
            // new owner.
            PlayerCache.Inst.ReplaceDungeonMaster(dungeonOwner, PlayerCache.Inst.MasterDungeonIDCombatWith);

            // Closes the opponent start dialog and the player profile dialog before the map is
            // redrawn.
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgOppStart>().Hide();
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPlayerProfile>().Hide();
            // Resolves the instance ID to its zone so that only that zone's map is refreshed.
            ClientServerCommon.DungeonConfig.InstanceSet.Instance dungeonInstance = ClientServerCommon.ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(PlayerCache.Inst.MasterDungeonIDCombatWith);
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlDungeonMap>().RefreshUI(dungeonInstance.ZoneID);
            // The caller still receives an error response after the cache and UI updates.
            RequestMgr.Inst.Response(new CombatResponse(callback, PtrErrStr(result)));
        }
        else
        {
            RequestMgr.Inst.Response(new CombatResponse(callback, PtrErrStr(result)));
        }
    }

    void OnQueryCombatRecord(int result, System.Guid guid, CombatResult combatResult, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_COMBAT_RECORD_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryCombatRecordResponse(callback, guid, combatResult));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryCombatRecordResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// The echoed bonus and skill stone are not placed in the response; it carries only success or
    /// error text.
    /// </summary>
    void OnAddCombatBonus(int result, int bonus, int skillStone, int callback)
    {
        if (result == Protocols.E_GAME_ADD_COMBAT_BONUS_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Equip and unequip share EquipWeaponResponse; here the flag is true.
    /// </summary>
    void OnEquipWeapon(int result, System.Guid newWeaponGuid, int callback)
    {
        if (result == Protocols.E_GAME_EQUIP_WEAPON_SUCCESS)
        {
            RequestMgr.Inst.Response(new EquipWeaponResponse(callback, newWeaponGuid, true));
        }
        else
        {
            RequestMgr.Inst.Response(new EquipWeaponResponse(callback, PtrErrStr(result)));
        }
    }

    void OnUnequipWeapon(int result, System.Guid weponGuid, int callback)
    {
        if (result == Protocols.E_GAME_UNEQUIP_WEAPON_SUCCESS)
        {
            RequestMgr.Inst.Response(new EquipWeaponResponse(callback, weponGuid, false));
        }
        else
        {
            RequestMgr.Inst.Response(new EquipWeaponResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Public, unlike most handlers. On success it forwards the weapons, skills, currency type and
    /// money change.
    /// </summary>
    public void OnRaffleWeapon(int result, List<Weapon> newWeapon, List<Skill> skill, int currencyType, int moneyDelta, int callback)
    {
        if (result == Protocols.E_GAME_RAFFLE_WEAPON_SUCCESS)
        {
            RequestMgr.Inst.Response(new RaffleWeaponResponse(callback, newWeapon, skill, currencyType, moneyDelta));
        }
        else
        {
            RequestMgr.Inst.Response(new RaffleWeaponResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// The success response gets both GUIDs and 0 for its two remaining values.
    /// </summary>
    void OnFuseWeapon(int result, System.Guid baseWeapon, System.Guid fusionWeapon, List<WeaponAttribute> attributes, int callback)
    {
        if (result == Protocols.E_GAME_FUSE_WEAPON_SUCCESS)
        {
            RequestMgr.Inst.Response(new FuseWeaponResponse(callback, baseWeapon, fusionWeapon, 0, 0));
        }
        else
        {
            RequestMgr.Inst.Response(new FuseWeaponResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the sharpen time from the server goes into the response.
    /// </summary>
    void OnSharpenWeapon(int result, long sharpentime, int callback)
    {
        if (result == Protocols.E_GAME_POLISH_WEAPON_SUCCESS)
        {
            RequestMgr.Inst.Response(new SharpenWeaponResponse(callback, sharpentime));
        }
        else
        {
            RequestMgr.Inst.Response(new SharpenWeaponResponse(callback, PtrErrStr(result)));
        }
    }

    void OnQueryWeaponCategoryList(int result, List<WeaponCategory> weaponCategoryList, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_WEAPON_CATEGORY_LIST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryWeaponCategoryResponse(callback, weaponCategoryList));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryWeaponCategoryResponse(callback, PtrErrStr(result)));
        }
    }

    void OnAddSkill(int result, int callback)
    {
        if (result == Protocols.E_GAME_ADD_SKILL_SUCCESS)
        {
            RequestMgr.Inst.Response(new AddSkillResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new AddSkillResponse(callback, PtrErrStr(result)));
        }
    }

    void OnRemoveSkill(int result, int callback)
    {
        if (result == Protocols.E_GAME_REMOVE_SKILL_SUCCESS)
        {
            RequestMgr.Inst.Response(new RemoveSkillResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new RemoveSkillResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Both SUCCESS and LEVEL_DEGRAEDED carry the skill ID and resulting level. A downgrade
    /// therefore reaches the caller as a result with data rather than as an error.
    /// </summary>
    void OnUpgradeSkill(int result, int skillID, int skillLevel, int callback)
    {
        if (result == Protocols.E_GAME_UPGRADE_SKILL_SUCCESS || result == Protocols.E_GAME_UPGRADE_SKILL_LEVEL_DEGRAEDED)
        {
            RequestMgr.Inst.Response(new UpgradeSkillResponse(callback, skillID, skillLevel));
        }
        else
        {
            RequestMgr.Inst.Response(new UpgradeSkillResponse(callback, PtrErrStr(result)));
        }
    }

    void OnQueryGoodsList(int result, List<Goods> goodsList, int callback)
    {
        if (result == Protocols.E_TRADE_QUERY_GOODS_LIST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryGoodsListResponse(callback, goodsList));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryGoodsListResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the currency type, money change and item list go to the caller together.
    /// </summary>
    void OnBuyGoods(int result, int currencyType, int moneyDelta, List<GoodsItem> goodsItemList, int callback)
    {
        if (result == Protocols.E_GAME_BUY_GOODS_SUCCESS)
        {
            RequestMgr.Inst.Response(new BuyGoodsResponse(callback, currencyType, moneyDelta, goodsItemList));
        }
        else
        {
            RequestMgr.Inst.Response(new BuyGoodsResponse(callback, PtrErrStr(result)));
        }
    }

    void OnChangeFacade(int result, int callback)
    {
        if (result == Protocols.E_GAME_CHANGE_FACADE_SUCCESS)
        {
            RequestMgr.Inst.Response(new ChangeFacadesResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new ChangeFacadesResponse(callback, PtrErrStr(result)));
        }
    }

    void OnUseConsumable(int result, int callback)
    {
        if (result == Protocols.E_GAME_USE_CONSUMABLE_SUCCESS)
        {
            RequestMgr.Inst.Response(new UseConsumableResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new UseConsumableResponse(callback, PtrErrStr(result)));
        }
    }

    void OnExchangeGameMoney(int result, int callback)
    {
        if (result == Protocols.E_GAME_EXCHANGE_GAME_MONEY_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, both the friend list and the requested-friend list are passed, and the echoed
    /// type is dropped.
    /// </summary>
    void OnQueryFriendList(int result, List<Friend> friendList, List<Friend> requestedFriendList, int type, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_FRIEND_LIST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryFriendListResponse(callback, friendList, requestedFriendList));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryFriendListResponse(callback, PtrErrStr(result)));
        }
    }

    void OnAddFriend(int result, Friend friend, int callBack)
    {
        if (result == Protocols.E_GAME_ADD_FRIEND_SUCCESS)
        {
            RequestMgr.Inst.Response(new AddFriendResponse(callBack, friend));
        }
        else
        {
            RequestMgr.Inst.Response(new AddFriendResponse(callBack, PtrErrStr(result)));
        }
    }

    void OnRemoveFriend(int result, int friendAccountID, int callback)
    {
        if (result == Protocols.E_GAME_REMOVE_FRIEND_SUCCESS)
        {
            RequestMgr.Inst.Response(new RemoveFriendResponse(callback, friendAccountID));
        }
        else
        {
            RequestMgr.Inst.Response(new RemoveFriendResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Responds without error text whatever the result code.
    /// </summary>
    void OnReportAddingQQFriend(int result, int callback)
    {
        RequestMgr.Inst.Response(new GenericResponse(callback));
    }

    void OnUpdateFacebookInfo(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPDATE_FACEBOOK_INFO_SUCCESS)
        {
            RequestMgr.Inst.Response(new UpdateFacebookInforResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new UpdateFacebookInforResponse(callback, PtrErrStr(result)));
        }
    }

    void OnUpdateFacebookFriends(int result, List<Friend> friendList, int callback)
    {
        if (result == Protocols.E_GAME_UPDATE_FACEBOOK_FRIENDS_INFO_SUCCESS)
        {
            RequestMgr.Inst.Response(new UpdateFacebookFriendsResponse(callback, friendList));
        }
        else
        {
            RequestMgr.Inst.Response(new UpdateFacebookFriendsResponse(callback, PtrErrStr(result)));
        }
    }

    void OnReportSendingMicroblog(int result, int callback)
    {
        RequestMgr.Inst.Response(new GenericResponse(callback));
    }

    /// <summary>
    /// Compares against literal codes instead of Protocols constants. 262266 gives a response with
    /// goods ID and count; 262269 one with true and error text; any other code one with false and
    /// error text. The transaction ID is in all three.
    /// </summary>
    void OnApplePurchase(int result, int goodsID, int goodsCount, string transactionID, int callback)
    {
        switch (result)
        {
            case 262266:
                RequestMgr.Inst.Response(new IAPVerifyPaymentTransactionResponse(callback, transactionID, goodsID, goodsCount));
                break;
            case 262269:
                RequestMgr.Inst.Response(new IAPVerifyPaymentTransactionResponse(callback, transactionID, true, PtrErrStr(result)));
                break;
            default:
                RequestMgr.Inst.Response(new IAPVerifyPaymentTransactionResponse(callback, transactionID, false, PtrErrStr(result)));
                break;
        }
    }

    /// <summary>
    /// Only the literal 262271 produces the response with goods ID and count; any other value gives
    /// error text.
    /// </summary>
    void OnApplePurchaseTest(int result, int goodsID, int goodsCount, int callback)
    {
        if (result == 262271)
        {
            RequestMgr.Inst.Response(new IAPPaymentTestResponse(callback, goodsID, goodsCount));
        }
        else
        {
            RequestMgr.Inst.Response(new IAPPaymentTestResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Success sends an UpdatePasswordResponse with no data; failure adds the error text.
    /// </summary>
    void OnUpdatePassword(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPDATE_PASSWORD_SUCCESS)
        {
            RequestMgr.Inst.Response(new UpdatePasswordResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new UpdatePasswordResponse(callback, PtrErrStr(result)));
        }
    }

    void OnUpdateName(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPDATE_NAME_SUCCESS)
        {
            RequestMgr.Inst.Response(new UpdateNameResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new UpdateNameResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Success sends a RefreshWeaponSkillResponse with no skill data; failure adds the error text.
    /// </summary>
    void OnRefreshWeaponSkill(int result, int callback)
    {
        if (result == Protocols.E_GAME_REFRESH_WEAPONSKILL_SUCCESS)
        {
            RequestMgr.Inst.Response(new RefreshWeaponSkillResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new RefreshWeaponSkillResponse(callback, PtrErrStr(result)));
        }
    }

    void OnSaveWeaponSkill(int result, int callback)
    {
        if (result == Protocols.E_GAME_SAVE_WEAPONSKILL_SUCCESS)
        {
            RequestMgr.Inst.Response(new SaveWeaponSkillResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new SaveWeaponSkillResponse(callback, PtrErrStr(result)));
        }
    }

    void OnSetEmail(int result, int callback)
    {
        if (result == Protocols.E_GAME_SET_EMAIL_SUCCESS)
        {
            RequestMgr.Inst.Response(new SetEmailResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new SetEmailResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the response carries the referring Friend from the reply.
    /// </summary>
    void OnSetReferrerCode(int result, Friend friend, int callback)
    {
        if (result == Protocols.E_GAME_SET_REFERRER_CODE_SUCCESS)
        {
            RequestMgr.Inst.Response(new SetReferrerCodeResponse(callback, friend));
        }
        else
        {
            RequestMgr.Inst.Response(new SetReferrerCodeResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the echoed type travels with the rank list.
    /// </summary>
    void OnQueryRankList(int result, int type, List<RankUnit> rankList, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_RANK_LIST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryRankListResponse(callback, type, rankList));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryRankListResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, experience and money arrive as separate values and are written into the avatar
    /// data before responding. This happens only when both player data and avatar data are
    /// non-null; otherwise playerData is passed unchanged, null included.
    /// </summary>
    void OnQueryPlayerData(int result, PlayerData playerData, int exp, int money, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_AVATAR_INFO_SUCCESS)
        {
            if (playerData != null && playerData.AvatarData != null)
            {
                playerData.AvatarData.Exp = exp;
                playerData.AvatarData.Money = money;
            }

            RequestMgr.Inst.Response(new QueryPlayerDataResponse(callback, playerData));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryPlayerDataResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Success sends a GenericResponse with no data; failure adds the error text.
    /// </summary>
    void OnAddFollowerSlot(int result, int callback)
    {
        if (result == Protocols.E_GAME_ADD_FOLLOWER_SLOT_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the recruited follower's work info is returned.
    /// </summary>
    void OnRecruitFollower(int result, FollowerWorkInfo follower, int callback)
    {
        if (result == Protocols.E_GAME_RECRUIT_FOLLOWER_SUCCESS)
        {
            RequestMgr.Inst.Response(new RecruitFollowerResponse(callback, follower));
        }
        else
        {
            RequestMgr.Inst.Response(new RecruitFollowerResponse(callback, string.Empty));
        }
    }

    void OnRemoveFollower(int result, int callback)
    {
        if (result == Protocols.E_GAME_REMOVE_FOLLOWER_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Both END_FOLLOWER_WORK_SUCCESS and OTHER_STOLEN count as success. The response then carries
    /// income and stolenIncome, including when others took part of the income.
    /// </summary>
    void OnGatherFollowerWork(int result, int income, int stolenIncome, FollowerWorkInfo follower, int callback)
    {
        if (result == Protocols.E_GAME_END_FOLLOWER_WORK_SUCCESS ||
            result == Protocols.E_GAME_END_FOLLOWER_WORK_OTHER_STOLEN)
        {
            RequestMgr.Inst.Response(new GatherFollowerWorkResponse(callback, income, stolenIncome, follower));
        }
        else
        {
            RequestMgr.Inst.Response(new GatherFollowerWorkResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Maps five codes onto four results: SUCCESS to Success, STEALFAIL to Failed, MASTER_GATHERED
    /// to NoGoldInPool, and both OTHER_STOLEN and SOMEBODY_COLLECTED to OtherStolen. Follower info
    /// and income go with each; any other code yields a GenericResponse with error text.
    /// </summary>
    void OnStealFollowerWork(int result, FollowerWorkInfo follower, int incame, int callback)
    {
        if (result == Protocols.E_GAME_STEAL_FOLLOWERWORK_INCOME_SUCCESS)
        {
            RequestMgr.Inst.Response(new StealFollowerWorkResponse(callback, StealFollowerWorkResponse.Result.Success, follower, incame));
        }
        else if (result == Protocols.E_GAME_STEAL_FOLLOWERWORK_INCOME_FAILED_STEALFAIL)
        {
            RequestMgr.Inst.Response(new StealFollowerWorkResponse(callback, StealFollowerWorkResponse.Result.Failed, follower, incame));
        }
        else if (result == Protocols.E_GAME_STEAL_FOLLOWERWORK_INCOME_MASTER_GATHERED)
        {
            RequestMgr.Inst.Response(new StealFollowerWorkResponse(callback, StealFollowerWorkResponse.Result.NoGoldInPool, follower, incame));
        }
        else if (result == Protocols.E_GAME_STEAL_FOLLOWERWORK_INCOME_OTHER_STOLEN ||
                 result == Protocols.E_GAME_STEAL_FOLLOWERWORK_INCOME_SOMEBODY_COLLECTED)
        {
            RequestMgr.Inst.Response(new StealFollowerWorkResponse(callback, StealFollowerWorkResponse.Result.OtherStolen, follower, incame));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the master account ID goes back with the work info list.
    /// </summary>
    void OnQueryFollowerWorkInfo(int result, int masterAccountID, List<FollowerWorkInfo> followerWorkInfos, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_FOLLOWER_WORKINFO_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryPlayerFollowerWorkResponse(callback, masterAccountID, followerWorkInfos));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryPlayerFollowerWorkResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the full combat message list is returned.
    /// </summary>
    void OnQueryCombatMessageList(int result, List<CombatMessage> combatMessageList, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_COMBAT_MESSAGE_LIST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryCombatMessageListResponse(callback, combatMessageList));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryCombatMessageListResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// A server push rather than a reply to a request, so the response uses callback 0.
    /// </summary>
    void OnAddCombatMessage(List<CombatMessage> combatMessageList)
    {
        RequestMgr.Inst.Response(new AddCombatMessageResponse(0, combatMessageList));
    }
    void OnUpdateChallengeMessage(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPDATE_CHALLENGE_MESSAGE_SUCCESS)
        {
            RequestMgr.Inst.Response(new UpadateChallengeMessageRsp(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new UpadateChallengeMessageRsp(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Reports only success or error text; the sent message is not echoed.
    /// </summary>
    void OnChat(int result, int callBack)
    {
        if (result == Protocols.E_GAME_CHAT_SUCCESS)
        {
            RequestMgr.Inst.Response(new ChatRsp(callBack));
        }
        else
        {
            RequestMgr.Inst.Response(new ChatRsp(callBack, PtrErrStr(result)));
        }

    }

    /// <summary>
    /// On success, the response carries the channel's chat message list.
    /// </summary>
    void OnEnterWorldChatChannel(int result, List<ChatMessage> ChatMessageList, int callBack)
    {
        if (result == Protocols.E_INTERFACE_ENTER_WORLD_CHAT_CHANNEL_SUCCESS)
        {
            RequestMgr.Inst.Response(new EnterWorldChatChannelRsp(callBack, ChatMessageList));
        }
        else
        {
            RequestMgr.Inst.Response(new EnterWorldChatChannelRsp(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Same shape as the world channel handler, using the guild channel's success code and response
    /// type.
    /// </summary>
    void OnEnterGuildChatChannel(int result, List<ChatMessage> ChatMessageList, int callBack)
    {
        if (result == Protocols.E_INTERFACE_ENTER_GUILD_CHAT_CHANNEL_SUCCESS)
        {
            RequestMgr.Inst.Response(new OnEnterGuildChatChannelRsp(callBack, ChatMessageList));
        }
        else
        {
            RequestMgr.Inst.Response(new OnEnterGuildChatChannelRsp(callBack, PtrErrStr(result)));
        }

    }

    /// <summary>
    /// Pushed world chat messages use callback 0 because no request is waiting for them.
    /// </summary>
    void OnAddWorldChatMessage(List<ChatMessage> chatMsgList)
    {
        RequestMgr.Inst.Response(new AddWorldChatMessageRsp(0, chatMsgList));
    }

    /// <summary>
    /// Pushed guild chat messages also use callback 0.
    /// </summary>
    void OnAddGuildChatMessage(List<ChatMessage> chatMsgList)
    {
        RequestMgr.Inst.Response(new AddGuildChatMessageRsp(0, chatMsgList));
    }

    /// <summary>
    /// Pushed system messages likewise use callback 0.
    /// </summary>
    void OnAddSystemMessage(List<SystemMessage> sysMsgList)
    {
        RequestMgr.Inst.Response(new AddSystemMessageResponse(0, sysMsgList));
    }

    /// <summary>
    /// On success, the job quest list goes to the caller.
    /// </summary>
    private void OnQueryJobQuest(int result, List<Quest> quests, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_QUEST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryJobQuestResponse(callback, quests));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryJobQuestResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// The response carries only success or error text.
    /// </summary>
    private void OnDoJobQuest(int result, int questID, int exp, int gold, int coin, int itemID, int itemCount, AvatarLevelup avatarLevelup, WeaponLevelup weaponLevelup, int callback)
    {
        if (result == Protocols.E_GAME_DO_QUEST_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the current story quests and the IDs of finished ones are returned together.
    /// </summary>
    private void OnQueryStoryQuest(int result, List<Quest> quests, List<int> finishedQuests, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_STORY_QUEST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryStoryQuestResponse(callback, quests, finishedQuests));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryStoryQuestResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Public, unlike most handlers, with the generic success-or-error shape.
    /// </summary>
    public void OnUpdateQuestNewFlag(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPDATE_QUEST_NEW_FLAG_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the quest ID is echoed so the caller knows which quest finished.
    /// </summary>
    private void OnFinishStoryQuest(int result, int questID, int callback)
    {
        if (result == Protocols.E_GAME_FINISH_STORY_QUEST_SUCCESS)
        {
            RequestMgr.Inst.Response(new FinishStoryQuestResponse(callback, questID));
        }
        else
        {
            RequestMgr.Inst.Response(new FinishStoryQuestResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Returns help quests with finished IDs, in the same form as the story quest handler.
    /// </summary>
    private void OnQueryHelpQuestList(int result, List<Quest> quests, List<int> finishedQuests, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_HELP_QUEST_LIST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryHelpQuestResponse(callback, quests, finishedQuests));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryHelpQuestResponse(callback, PtrErrStr(result)));
        }
    }

    private void OnUpdateHelpQuest(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPDATE_HELP_QUEST_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Pushed achievements carry no callback, so the response is built from the list alone.
    /// </summary>
    private void OnAddAchievement(List<int> achievementList)
    {
        RequestMgr.Inst.Response(new AddAchievementResponse(achievementList));
    }

    private void OnAddCombatMessageContent(int result, int callback)
    {
        if (result == Protocols.E_GAME_ADD_COMBAT_MESSAGE_CONTENT_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// popupTimes 1 sets the first flag and 2 the second; any other value, such as 0 or 3, leaves
    /// both false.
    /// </summary>
    private void OnQueryAnnouncementList(int result, List<Announcement> announcementList, int popupTimes, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_ANNOUNCEMENT_LIST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryAnnouncementListResponse(callback, announcementList, popupTimes == 1, popupTimes == 2));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryAnnouncementListResponse(callback, PtrErrStr(result)));
        }
    }

    private void OnQueryAvatarStatistics(int result, List<AvatarStatistics> avatarStatisticsList, int callback)
    {
        if (result == Protocols.E_GAME_QUERY_AVATAR_STATISTICS_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryAvatarStatisticsResponse(callback, avatarStatisticsList));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryAvatarStatisticsResponse(callback, PtrErrStr(result)));
        }
    }

    private void OnUpdateAvatarStatistics(int result, int callback)
    {
        if (result == Protocols.E_GAME_UPDATE_AVATAR_STATISTICS_SUCCESS)
        {
            RequestMgr.Inst.Response(new GenericResponse(callback));
        }
        else
        {
            RequestMgr.Inst.Response(new GenericResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// The response goes to RequestMgr first, then the arena register panel is told the outcome
    /// directly. Both branches do this, so the panel also updates on failure.
    /// </summary>
    private void OnApplyTournament(int result, int callBack)
    {
        if (result == Protocols.E_GAME_APPLY_TOURNAMENT_SUCCESS)
        {
            RequestMgr.Inst.Response(new ApplyTournamentResponse(callBack));
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlArenaPageRegister>().OnApplyTournamentResult(true);
        }
        else
        {
            RequestMgr.Inst.Response(new ApplyTournamentResponse(callBack, PtrErrStr(result)));
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlArenaPageRegister>().OnApplyTournamentResult(false);
        }
    }

    /// <summary>
    /// On success, the status, tournament, applying info and tournament result are passed together.
    /// </summary>
    private void OnQueryTournament(int result, int status, Tournament tournament, TournamentApplyingInfo tournamentApplyingInfo, TournamentResult tournamentResult, int callBack)
    {
        if (result == Protocols.E_GAME_QUERY_TOURNAMENT_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryTournamentResponse(callBack, status, tournament, tournamentApplyingInfo, tournamentResult));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryTournamentResponse(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the response holds the game-money and real-money wager amounts.
    /// </summary>
    private void OnGetTournamentWager(int result, int gameMoneyWager, int realMoneyWager, int callBack)
    {
        if (result == Protocols.E_GAME_GET_TOURNAMENT_WAGER_SUCCESS)
        {
            RequestMgr.Inst.Response(new GetTournamentWagerResponse(callBack, gameMoneyWager, realMoneyWager));
        }
        else
        {
            RequestMgr.Inst.Response(new GetTournamentWagerResponse(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the created Guild from the reply is returned.
    /// </summary>
    private void OnCreateGuild(int result, WeldaNix.ClientClass.Guild guild, int callBack)
    {
        if (result == Protocols.E_GAME_CREATE_GUILD_SUCCESS)
        {
            RequestMgr.Inst.Response(new CreateGuildResponse(callBack, guild));
        }
        else
        {
            RequestMgr.Inst.Response(new CreateGuildResponse(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the response carries the guild that was applied to.
    /// </summary>
    private void OnApplyJoinGuild(int result, WeldaNix.ClientClass.Guild guild, int callBack)
    {
        if (result == Protocols.E_GAME_APPLY_JOIN_GUILD_SUCCESS)
        {
            RequestMgr.Inst.Response(new ApplyJoinGuildResponse(callBack, guild));
        }
        else
        {
            RequestMgr.Inst.Response(new ApplyJoinGuildResponse(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the matching guild list is returned.
    /// </summary>
    private void OnQueryGuild(int result, List<WeldaNix.ClientClass.Guild> guildList, int callBack)
    {
        if (result == Protocols.E_GAME_QUERY_GUILD_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryGuildResponse(callBack, guildList));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryGuildResponse(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Success sends a response with no data; failure adds the error text.
    /// </summary>
    private void OnEditGuildDeclaration(int result, int callBack)
    {
        if (result == Protocols.E_GAME_EDIT_GUILD_DECLARATION_SUCCESS)
        {
            RequestMgr.Inst.Response(new EditGuildDeclarationResponse(callBack));
        }
        else
        {
            RequestMgr.Inst.Response(new EditGuildDeclarationResponse(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Success sends a response with no data; failure adds the error text.
    /// </summary>
    private void OnPassiveQuitGuild(int result, int callBack)
    {
        if (result == Protocols.E_GAME_PASSIVE_QUIT_GUILD_SUCCESS)
        {
            RequestMgr.Inst.Response(new PassiveQuiteGuildRespond(callBack));
        }
        else
        {
            RequestMgr.Inst.Response(new PassiveQuiteGuildRespond(callBack, PtrErrStr(result)));
        }
    }


    /// <summary>
    /// Success sends a response with no data; failure adds the error text.
    /// </summary>
    private void OnInitiativeQuitGuild(int result, int callBack)
    {
        if (result == Protocols.E_GAME_INITIATIVE_QUIT_GUILD_SUCCESS)
        {
            RequestMgr.Inst.Response(new InitiativeQuitGuildResponse(callBack));
        }
        else
        {
            RequestMgr.Inst.Response(new InitiativeQuitGuildResponse(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Success sends a response with no data; failure adds the error text.
    /// </summary>
    private void OnInviteJoinGuild(int result, int callBack)
    {
        if (result == Protocols.E_GAME_INVITE_JOIN_GUILD_SUCCESS)
        {
            RequestMgr.Inst.Response(new InviteJoinGuildResponse(callBack));
        }
        else
        {
            RequestMgr.Inst.Response(new InviteJoinGuildResponse(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the response carries the updated Guild after the donation.
    /// </summary>
    private void OnDonateGuildItem(int result, WeldaNix.ClientClass.Guild guild, int callBack)
    {
        if (result == Protocols.E_GAME_DONATE_GUILD_ITEM_SUCCESS)
        {
            RequestMgr.Inst.Response(new DonateGuildItemResponse(callBack, guild));
        }
        else
        {
            RequestMgr.Inst.Response(new DonateGuildItemResponse(callBack, PtrErrStr(result)));
        }

    }

    /// <summary>
    /// On success, the response carries the member data of the confirmed applicant.
    /// </summary>
    private void OnConfirmJoinGuild(int result, WeldaNix.ClientClass.GuildUnit memberData, int callBack)
    {
        if (result == Protocols.E_GAME_CONFIRM_JOIN_GUILD_SUCCESS)
        {
            RequestMgr.Inst.Response(new ConfirmJoinGuildResponse(callBack, memberData));
        }
        else
        {
            RequestMgr.Inst.Response(new ConfirmJoinGuildResponse(callBack, PtrErrStr(result)));
        }

    }

    /// <summary>
    /// Success sends a response with no data; failure adds the error text.
    /// </summary>
    private void OnAppointPost(int result, int callBack)
    {
        if (result == Protocols.E_GAME_APPOINT_POST_SUCCESS)
        {
            RequestMgr.Inst.Response(new AppointPostResponse(callBack));
        }
        else
        {
            RequestMgr.Inst.Response(new AppointPostResponse(callBack, PtrErrStr(result)));
        }

    }

    /// <summary>
    /// On success, the reward item IDs and the updated Guild are returned together.
    /// </summary>
    private void OnGetGuildMonsterReward(int result, List<int> rewardItemList, WeldaNix.ClientClass.Guild guild, int callBack)
    {
        if (result == Protocols.E_GAME_GET_GUILD_MONSTERREWARD_SUCCESS)
        {
            RequestMgr.Inst.Response(new GetGuildMonsterRewardResponse(callBack, rewardItemList, guild));
        }
        else
        {
            RequestMgr.Inst.Response(new GetGuildMonsterRewardResponse(callBack, PtrErrStr(result)));
        }

    }

    /// <summary>
    /// On success, the response carries the Guild the player was invited to.
    /// </summary>
    private void OnConfirmInviteJoinGuild(int result, WeldaNix.ClientClass.Guild guild, int callback)
    {
        if (result == Protocols.E_GAME_CONFIRM_INVITE_JOIN_GUILD_SUCCESS)
        {
            RequestMgr.Inst.Response(new ConfirmInviteJoinGuildResponse(callback, guild));
        }
        else
        {
            RequestMgr.Inst.Response(new ConfirmInviteJoinGuildResponse(callback, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// On success, the facade goods list is returned.
    /// </summary>
    private void OnQueryFacadeGoodsList(int result, List<Goods> goodsList, int callBack)
    {
        if (result == Protocols.E_TRADE_QUERY_FACADE_GOODS_LIST_SUCCESS)
        {
            RequestMgr.Inst.Response(new QueryFacadeGoodsListRsp(callBack, goodsList));
        }
        else
        {
            RequestMgr.Inst.Response(new QueryFacadeGoodsListRsp(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Success sends a response with no data; failure adds the error text.
    /// </summary>
    private void OnSellFacade(int result, int callBack)
    {
        if (result == Protocols.E_GAME_SELL_FACADE_SUCCESS)
        {
            RequestMgr.Inst.Response(new SellFacadeResponse(callBack));
        }
        else
        {
            RequestMgr.Inst.Response(new SellFacadeResponse(callBack, PtrErrStr(result)));
        }
    }

    /// <summary>
    /// Turns a result code into a message in three tiers: the localized server-error string keyed
    /// by the code's Protocols field name; "Error Code" with lower-case hex if that string is
    /// empty; or "Undefined error" with lower-case hex if the code is not in the map. For 255
    /// missing from the map, the text is "Undefined error ff".
    /// </summary>
    string PtrErrStr(int prtVal)
    {
        // Logs the code in upper-case hex, so 255 logs as FF, while the returned text uses lower
        // case.
        Debug.Log(prtVal.ToString("X"));
        // Missing keys cover codes with no Protocols constant and an empty map before Initialze or
        // after Dispose.
        if (!prtEnum.ContainsKey(prtVal))
            return string.Format("Undefined error {0:x}", prtVal);

        // The lookup uses the GameDefines.strSrvErr category and the field name, so renaming a
        // Protocols constant changes which string is found.
        StringsConfig stringConfig = ClientServerCommon.ConfigDatabase.stringsConfig;
        // GetString is called twice with the same arguments: once to test for empty and once to
        // return the text.
        return (stringConfig.GetString(GameDefines.strSrvErr, prtEnum[prtVal]) != string.Empty)
                   ? stringConfig.GetString(GameDefines.strSrvErr, prtEnum[prtVal])
                   : string.Format("Error Code: {0:x}", prtVal);

    }

    /// <summary>
    /// Fills prtEnum by reflection over Protocols, so new int constants are covered without editing
    /// this code.
    /// </summary>
    private void InitPrtEnum()
    {
        System.Type type = typeof(Protocols);
        // GetFields with no arguments returns public fields only, including instance ones, which
        // are filtered out below.
        FieldInfo[] fields = type.GetFields();
        foreach (FieldInfo field in fields)
        {
            // Only static fields can be read with a null target; const fields count as static.
            if (field.IsStatic == false)
                continue;

            System.Object value = field.GetValue(null);
            // Skips constants that are not int, since the map is keyed by int result codes.
            if (value is int == false)
                continue;

            // Uses the indexer, not Add, so two constants sharing a value do not throw. The later
            // field replaces the earlier, and GetFields order decides which name is kept.
            prtEnum[(int)value] = field.Name;
        }
    }
    #endregion
}
