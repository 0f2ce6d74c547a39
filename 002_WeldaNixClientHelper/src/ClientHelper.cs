/*
 * Connects a client to a game server and gives callers one request method per server operation.
 * Each method forwards to a handler object, and every handler shares one Transmitter. Initialize
 * builds all the handlers and, in ProtoBufController, registers each incoming protocol ID with a
 * message type and, where one is given, the handler method it is dispatched to. The call order is:
 * Initialize, then Token and AccountID, then ConnectIS, whose successful connect sends the auth
 * token. Update must then be called repeatedly: it pumps the connection, advances the three
 * auth-server handlers and raises deferred disconnect notices.
 */
#region

using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using WeldaNix.ClientClass;
using WeldaNix.Common;
using WeldaNix.Network;


#endregion

namespace WeldaNix.ClientHelper
{
    /// <summary>
    /// Holds all state for one client session. No field is guarded by a lock, so networkStatus,
    /// invokeOnISDisconnect and reconnectNum are written from connection callbacks and read in
    /// Update without synchronization. A caller that drives these from several threads must order
    /// them itself.
    /// </summary>
    public class ClientHelper : IClientHelper
    {
        /// <summary>
        /// Set only by Initialize and read back through PollingMode. ConnectIS passes it to every
        /// connection it creates, so changing it needs a new Initialize before the next ConnectIS.
        /// </summary>
        private bool pollingMode;
        // Network
        private IConnection connection = null;
        // IS
        private NetStatus networkStatus;
        /// <summary>
        /// Raised only from OnMyConnected, and only when the attempt was not a reconnect. It is
        /// called with a code and the callback value given to ConnectIS: 1 when AuthToken returns
        /// false, 6 after the last failed connect attempt. A successful auth is not reported
        /// through this delegate in this class.
        /// </summary>
        private OnISConnected onISConnected;

        /// <summary>
        /// Filled from NetworkManager.Instance in Initialize. ConnectIS calls CreateConnection on
        /// it without a null check, so calling ConnectIS before Initialize throws a
        /// NullReferenceException.
        /// </summary>
        private INetworkManager networkManager = null;

        // Reconnect.
        private int reconnectNum;

        // Loggin, create.
        private int accountID;
        /// <summary>
        /// Written through the Token setter and read, together with the accountID field, when
        /// OnMyConnected calls AuthToken after each successful connect or reconnect. It stays null
        /// until the setter runs, and that null is what AuthToken would receive.
        /// </summary>
        private string token = null;

        // Send Queue.
        private Transmitter transmitter;

        //runtime var
        private int conntionISCallback = 0;
        /// <summary>
        /// ISHostName, ISPort and ISNetType hold the arguments of the last ConnectIS call that got
        /// past the TCP check. Only ISHostName is read again, for the DNS lookup in that same call.
        /// ReConnectIS reuses the existing connection object and does not read them.
        /// </summary>
        private String ISHostName;
        private int ISPort = 0;
        private NetType ISNetType;
        /// <summary>
        /// OnMyConnected reads this to choose where a failure goes: onISDisconnected when true,
        /// onISConnected when false. ReConnectIS sets it. This class clears it on the two failure
        /// paths of OnMyConnected and in Initialize, but not on the path where AuthToken returns
        /// true. It is internal, so other types in the assembly can read or change it.
        /// </summary>
        internal bool isReconnecting = false;
        /// <summary>
        /// Created empty by Initialize and drained by Update, oldest first, into
        /// ProtoBufController.SendUpstream. A message put here is therefore dispatched on whatever
        /// thread calls Update, unlike frames received in OnMyReceived, which are dispatched at
        /// once.
        /// </summary>
        private Queue<Message> responses;
        /// <summary>
        /// Set by OnMyDisconnected when the connection drops while networkStatus is not
        /// DISCONNECTED. Update clears it and calls onISDisconnected, but only when that delegate
        /// is assigned. If none is assigned, the flag stays set and the notice fires on the first
        /// Update after one is.
        /// </summary>
        private bool invokeOnISDisconnect = false;

        /// <summary>
        /// Initialize builds each handler with this object and the shared transmitter. Most
        /// handlers get a response method registered for a protocol ID there. queryManifestHandler,
        /// loginHandler and createAccountHandler get no registered handler method; instead Update
        /// calls their own Update while their status shows a request in progress.
        /// </summary>
        private QueryManifestHandler queryManifestHandler;
        /// <summary>
        /// Serves Login, QQLogin and FacebookLogin, each given an endpoint resolved from the auth
        /// server host name rather than the game server connection. Update advances it only while
        /// its status is login_status_loginning.
        /// </summary>
        private LoginHandler loginHandler;
        /// <summary>
        /// OnMyConnected uses it to send AuthToken right after a successful connect. Its
        /// OnAuthTokeRes method is registered for ID 0x30002, so the outcome of authentication
        /// arrives there and not in this class.
        /// </summary>
        private InterfaceHandler interfaceHandler;
        /// <summary>
        /// Serves the QueryMyData request method, which passes the stored accountID. Its
        /// OnQueryPlayerDataRes is registered for 0x40008.
        /// </summary>
        private QueryPlayerDataHandler queryPlayerDataHandler;
        /// <summary>
        /// Serves the QueryPlayerData request method, passing avatarID and combatType unchanged.
        /// Its OnQueryAvatarDataRes is registered for 0x4000B.
        /// </summary>
        private QueryAvatarDataHandler queryAvatarDataHandler;
        private QueryOpponentsHandler queryOpponentsHandler;
        private CombatHandler combatHandler;
        private QueryCombatRecordHandler queryCombatRecordHandler;
        /// <summary>
        /// Serves CreateAvatar. Its OnCreateAvatarRes is registered for 0x40011.
        /// </summary>
        private CreateAvatarHandler createAvatarHandler;
        private AddEquipmentHandler addEquipmentHandler;
        private EquipWeaponHandler equipWeaponHandler;
        private AddCombatBonusHandler addCombatBonusHandler;
        private RaffleWeaponHandler raffleWeaponHandler;
        private ReplaceWeaponHandler replaceWeaponHandler;
        private UnequipWeaponHandler unequipWeaponHandler;
        private FuseWeaponHandler fuseWeaponHandler;
        private QueryGoodsListHandler queryGoodsListHandler;
        private BuyGoodsHandler buyGoodsHandler;
        private ChangeFacadeHandler changeFacadeHandler;
        private UseConsumableHandler useConsumableHandler;
        private SetEmailHandler setEmailHandler;
        private UpdatePasswordHandler updatePasswordHandler;
        private AddFriendHandler addFriendHandler;
        private QueryFriendListHandler queryFriendListHandler;
        private QueryRequestedFriendListHandler queryRequestedFriendListHandler;
        private SetReferrerCodeHandler setReferrerCodeHandler;
        private RemoveFriendHandler removeFriendHandler;
        private DenyFriendHandler denyFriendHandler;
        private AcceptFriendHandler acceptFriendHandler;
        private QueryFollowerListHandler queryFollowerListHandler;
        private RecruitFollowerHandler recruitFollowerHandler;
        private CollectFollowerBonusHandler collectFollowerBonusHandler;
        private QueryCombatMessageListHandler queryCombatMessageListHandler;
        private AddCombatMessageHandler addCombatMessageHandler;
        /// <summary>
        /// Used by CreatAccount with an endpoint resolved from the auth server host. Only the
        /// message type is registered for its ID 0x20004. Update calls its own Update while its
        /// status is create_account_status_creating.
        /// </summary>
        private CreateAccountHandler createAccountHandler;
        private AddSkillHandler addSkillHandler;
        private RemoveSkillHandler removeSkillHandler;
        private UpgradeSkillHandler upgradeSkillHandler;
        private QueryQuestHandler queryQuestHandler;
        private DoQuestHandler doQuestHandler;
        /// <summary>
        /// Its OnApplePurchaseTest is registered for 0x40051, while applePurchaseHandler's method
        /// is registered for 0x40053. Both IDs use the same ApplePurchaseRes type, so the protocol
        /// ID alone decides which of the two handlers gets a message.
        /// </summary>
        private ApplePurchaseTestHandler applePurchaseTestHandler;
        private ApplePurchaseHandler applePurchaseHandler;
        /// <summary>
        /// Its OnSharpenWeapon method is registered for 0x40055 with the message type
        /// PolishWeaponRes, whose name differs from the handler's.
        /// </summary>
        private SharpenWeaponHandler sharpenWeaponHandler;
        private QueryAnnouncementListHandler queryAnnouncementListHandler;
        private QueryWeaponCategoryListHandler queryWeaponCategoryListHandler;
        private QueryRankListHandler queryRankListHandler;
        private UpdateFacebookInfoHandler updateFacebookInfoHandler;
        private UpdateFacebookFriendsHandler updateFacebookFriendsHandler;
        private AddCombatMessageContentHandler addCombatMessageContentHandler;
        private UpdateChallengeMessageHandler updateChallengeMessageHandler;
        private QueryStoryQuestListHandler queryStoryQuestListHandler;
        private FinishStoryQuestHandler finishStoryQuestHandler;
        private DoStoryQuestHandler doStoryQuestHandler;
        private UpdateQuestNewFlagHandler updateQuestNewFlagHandler;
        private AddFollowerSlotHandler addFollowerSlotHandler;
        private RemoveFollowerHandler removeFollowerHandler;
        private AddFollowerMoodHandler addFollowerMoodHandler;
        private QueryFollowerWorkListHandler queryFollowerWorkListHandler;
        private StartFollowerWorkHandler startFollowerWorkHandler;
        private EndFollowerWorkHandler endFollowerWorkHandler;
        private ComplementFollowerAtWorkHandler complementFollowerAtWorkHandler;
        private RemoveFollowerAtWorkHandler removeFollowerAtWorkHandler;
        private AccelerateFollowerWorkHandler accelerateFollowerWorkHandler;
        private CancelFollowerWorkHandler cancelFollowerWorkHandler;
        private RecoverFollowerWorkLossHandler recoverFollowerWorkLossHandler;
        private QueryHelpQuestListHandler queryHelpQuestListHandler;
        private QueryAvatarStatisticsHandler queryAvatarStatisticsHandler;
        private UpdateAvatarStatisticsHandler updateAvatarStatisticsHandler;
        private UpdateHelpQuestHandler updateHelpQuestHandler;
        private AddAchievementHandler addAchievementHandler;
        private AddMoneyHandler addMoneyHandler;
        private ReportAddingQQFriendHandler reportAddingQQFriendHandler;
        private ReportSendingMicroblogHandler reportSendingMicroblogHandler;
        private SendAPNTokenHandler sendAPNTokenHandler;
        private QueryInitDataHandler queryInitDataHandler;
        private UpdateNameHandler updateNameHandler;
        private RefreshWeaponSkillHandler refreshWeaponSkillHandler;
        private SaveWeaponSkillHandler saveWeaponSkillHandler;
        private SeekSaveHelpHandler seekSaveHelpHandler;
        private StealFollowerWorkIncomeHandler stealFollowerWorkIncomeHandler;
        private QueryFollowerWorkInfoHandler queryFollowerWorkInfoHandler;
        private ResetDungeonHandler resetDungeonHandler;
        private ChatHandler chatHandler;
        private AddWorldChatMessageHandler addWorldChatMessageHandler;
        private AddGuildChatMessageHandler addGuildChatMessageHandler;
        /// <summary>
        /// Its OnEnterWorldChatChannel is registered for 0x30004. enterGuildChatChannelHandler is
        /// registered for 0x30006. These two and the auth token reply are the only IDs in
        /// Initialize that start with 0x3.
        /// </summary>
        private EnterWorldChatChannelHandler enterWorldChatChannelHandler;
        private EnterGuildChatChannelHandler enterGuildChatChannelHandler;
        private AddSystemMessageHandler addSystemMessageHandler;
        private SellFacadeHandler sellFacadeHandler;
        private QueryFacadeGoodsListHandler queryFacadeGoodsListHandler;
        private SynchronizeMoneyHandler synchronizeMoneyHandler;
        private QueryTournamentHandler queryTournamentHandler;
        private ApplyTournamentHandler applyTournamentHandler;
        private GetTournamentWagerHandler getTournamentWagerHandler;
        private CreateGuildHandler createGuildHandler;
        private QueryGuildHandler queryGuildHandler;
        private ApplyJoinGuildHandler applyJoinGuildHandler;
        private InviteJoinGuildHandler inviteJoinGuildHandler;
        private InitiativeQuitGuildHandler initiativeQuitGuildHandler;
        private PassiveQuitGuildHandler passiveQuitGuildHandler;
        private AppointPostHandler appointPostHandler;
        private ConfirmJoinGuildHandler confirmJoinGuildHandler;
        private ConfirmInviteJoinGuildHandler confirmInviteJoinGuildHandler;
        private EditGuildDeclarationHandler editGuildDeclarationHandler;
        private DonateGuildItemHandler donateGuildItemHandler;
        private GetGuildMonsterRewardHandler getGuildMonsterRewardHandler;
        private TrainPlayerPropertyHandler trainPlayerPropertyHandler;
        private ChooseProficientHandler chooseProficientHandler;
        private UpgradeEquipmentLevelHandler upgradeEquipmentLevelHandler;
        private UpgradeEquipmentQualityHandler upgradeEquipmentQualityHandler;
        private InheritEquipmentHandler inheritEquipmentHandler;
        private SellEquipmentHandler sellEquipmentHandler;
        private SellConsumableHandler sellConsumableHandler;
        private FillUpgradeEquipmentQualityMaterialHandler fillUpgradeEquipmentQualityMaterialHandler;
        private ExchangeGameMoneyHandler exchangeGameMoneyHandler;
        private OpenProtectFollowerHandler openProtectFollowerHandler;
        private UpdateDailyTaskHandler updateDailyTaskHandler;
        private BuyPointHandler buyPointHandler;
        private GetDungeonOwnerMoneyHandler getDungeonOwnerMoneyHandler;
        private QueryDungeonOwnerMoneyHandler queryDungeonOwnerMoneyHandler;

        
        /// <summary>
        /// Raised in three places. Update raises it after OnMyDisconnected has flagged a drop.
        /// OnMyConnected calls it directly, with no deferral, when a reconnect fails to connect
        /// after its retries or when AuthToken returns false during a reconnect.
        /// </summary>
        private OnISDisconnect onISDisconnected;
        private OnISReconnected onISReconnected;
        /// <summary>
        /// From here down, each delegate is only stored and returned through its public property;
        /// none is invoked inside this class. Initialize gives the handlers a reference to this
        /// object, so they can read these delegates through the getters.
        /// </summary>
        private OnQueryManifest onQueryManifest;
        private OnLogin onLogin;
        private OnCreateAccount onCreateAccount;
        private OnQueryMyData onQueryMyData;
        private OnQueryPlayerData onQueryPlayerData;
        private OnQueryOpponents onQueryOpponents;
        private OnCombat onCombat;
        private OnQueryCombatRecord onQueryCombatRecord;
        private OnCreateAvatar onCreateAvatar;
        private OnAddEquipment onAddEquipment;
        private OnEquipWeapon onEquipWeapon;
        private OnAddCombatBonus onAddCombatBonus;
        private OnRaffleWeapon onRaffleWeapon;
        private OnReplaceWeapon onReplaceWeapon;
        private OnUnequipWeapon onUnequipWeapon;
        private OnFuseWeapon onFuseWeapon;
        private OnQueryGoodsList onQueryGoodsList;
        private OnBuyGoods onBuyGoods;
        private OnChangeFacade onChangeFacade;
        private OnUseConsumable onUseConsumable;
        private OnSetEmail onSetEmail;
        private OnUpdatePassword onUpdatePassword;
        private OnAddFriend onAddFriend;
        private OnQueryFriendList onQueryFriendList;
        private OnQueryRequestedFriendList onQueryRequestedFriendList;
        private OnSetReferrerCode onSetReferrerCode;
        private OnRemoveFriend onRemoveFriend;
        private OnDenyFriend onDenyFriend;
        private OnAcceptFriend onAcceptFriend;
        private OnQueryFollowerList onQueryFollowerList;
        private OnRecruitFollower onRecruitFollower;
        private OnCollectFollowerBonus onCollectFollowerBonus;
        private OnQueryCombatMessageList onQueryCombatMessageList;
        private OnAddCombatMessage onAddCombatMessage;
        private OnAddSkill onAddSkill;
        private OnRemoveSkill onRemoveSkill;
        private OnUpgradeSkill onUpgradeSkill;
        private OnQueryQuest onQueryQuest;
        private OnDoQuest onDoQuest;
        private OnApplePurchaseTest onApplePurchaseTest;
        private OnApplePurchase onApplePurchase;
        private OnSharpenWeapon onSharpenWeapon;
        private OnQueryAnnouncementList onQueryAnnouncementList;
        private OnQueryWeaponCategoryList onQueryWeaponCategoryList;
        private OnQueryRankList onQueryRankList;
        private OnUpdateFacebookInfo onUpdateFacebookInfo;
        private OnUpdateFacebookFriends onUpdateFacebookFriends;
        private OnAddCombatMessageContent onAddCombatMessageContent;
        private OnUpdateChallengeMessage onUpdateChallengeMessage;
        private OnQueryStoryQuest onQueryStoryQuest;
        private OnFinishStoryQuest onFinishStoryQuest;
        private OnDoStoryQuest onDoStoryQuest;
        private OnUpdateQuestNewFlag onUpdateQuestNewFlag;
        private OnAddFollowerSlot onAddFollowerSlot;
        private OnRemoveFollower onRemoveFollower;
        private OnAddFollowerMood onAddFollowerMood;
        private OnQueryFollowerWorkList onQueryFollowerWorkList;
        private OnStartFollowerWork onStartFollowerWork;
        private OnEndFollowerWork onEndFollowerWork;
        private OnComplementFollowerAtWork onComplementFollowerAtWork;
        private OnRemoveFollowerAtWork onRemoveFollowerAtWork;
        private OnAccelerateFollowerWork onAccelerateFollowerWork;
        private OnCancelFollowerWork onCancelFollowerWork;
        private OnRecoverFollowerWorkLoss onRecoverFollowerWorkLoss;
        private OnQueryHelpQuestList onQueryHelpQuestList;
        private OnQueryAvatarStatistics onQueryAvatarStatistics;
        private OnUpdateAvatarStatistics onUpdateAvatarStatistics;
        private OnUpdateHelpQuest onUpdateHelpQuest;
        /// <summary>
        /// The OnAddAchievement property reads and writes this field, whose spelling differs from
        /// the property's name. A rename must keep both accessors pointing at one field.
        /// </summary>
        private OnAddAchievement onAddAcheivement;
        private OnAddMoney onAddMoney;
        private OnReportAddingQQFriend onReportAddingQQFriend;
        private OnReportSendingMicroblog onReportSendingMicroblog;
        private OnSendAPNToken onSendAPNToken;
        private OnQueryInitData onQueryInitData;
        private OnUpdateName onUpdateName;
        private OnRefreshWeaponSkill onRefreshWeaponSkill;
        private OnSaveWeaponSkill onSaveWeaponSkill;
        private OnSeekSaveHelp onSeekSaveHelp;
        private OnStealFollowerWorkIncome onStealFollowerWorkIncome;
        private OnQueryFollowerWorkInfo onQueryFollowerWorkInfo;
        private OnResetDungeon onResetDungeon;
        private OnChat onChat;
        private OnAddWorldChatMessage onAddWorldChatMessage;
        private OnAddGuildChatMessage onAddGuildChatMessage;
        private OnEnterWorldChatChannel onEnterWorldChatChannel;
        private OnEnterGuildChatChannel onEnterGuildChatChannel;
        private OnAddSystemMessage onAddSystemMessage;
        private OnSellFacade onSellFacade;
        private OnQueryFacadeGoodsList onQueryFacadeGoodsList;
        private OnSynchronizeMoney onSynchronizeMoney;
        private OnQueryTournament onQueryTournament;
        private OnApplyTournament onApplyTournament;
        private OnGetTournamentWager onGetTournamentWager;
        private OnCreateGuild onCreateGuild;
        private OnQueryGuild onQueryGuild;
        private OnApplyJoinGuild onApplyJoinGuild;
        private OnInviteJoinGuild onInviteJoinGuild;
        private OnInitiativeQuitGuild onInitiativeQuitGuild;
        private OnPassiveQuitGuild onPassiveQuitGuild;
        private OnAppointPost onAppointPost;
        private OnConfirmJoinGuild onConfirmJoinGuild;
        private OnConfirmInviteJoinGuild onConfirmInviteJoinGuild;
        private OnEditGuildDeclaration onEditGuildDeclaration;
        private OnDonateGuildItem onDonateGuildItem;
        private OnGetGuildMonsterReward onGetGuildMonsterReward;
        private OnTrainPlayerProperty onTrainPlayerProperty;
        private OnChooseProficient onChooseProficient;
        private OnUpgradeEquipmentLevel onUpgradeEquipmentLevel;
        private OnUpgradeEquipmentQuality onUpgradeEquipmentQuality;
        private OnInheritEquipment onInheritEquipment;
        private OnSellEquipment onSellEquipment;
        private OnSellConsumable onSellConsumable;
        private OnFillUpgradeEquipmentQualityMaterial onFillUpgradeEquipmentQualityMaterial;
        private OnExchangeGameMoney onExchangeGameMoney;
        private OnOpenProtectFollower onOpenProtectFollower;
        private OnUpdateDailyTask onUpdateDailyTask;
        private OnBuyPoint onBuyPoint;
        private OnGetDungeonOwnerMoney onGetDungeonOwnerMoney;
        private OnQueryDungeonOwnerMoney onQueryDungeonOwnerMoney;



        /// <summary>
        /// Assign this before ConnectIS so that first-connect failures are reported. The first int
        /// is the result code from OnMyConnected (1 or 6 in this class). The second is the callback
        /// value passed to ConnectIS, which lets a caller tell several connect calls apart.
        /// </summary>
        public OnISConnected OnISConnected
        {
            get { return onISConnected; }
            set { onISConnected = value; }
        }

        /// <summary>
        /// If this is null when OnMyDisconnected flags a drop, the notice is not lost: it waits in
        /// invokeOnISDisconnect until Update finds a delegate here. The direct calls in
        /// OnMyConnected, by contrast, are skipped when it is null and are not replayed.
        /// </summary>
        public OnISDisconnect OnISDisconnected
        {
            get { return onISDisconnected; }
            set { onISDisconnected = value; }
        }

        public OnQueryManifest OnQueryManifest
        {
            get { return onQueryManifest; }
            set { onQueryManifest = value; }
        }

        public OnLogin OnLogin
        {
            get { return onLogin; }
            set { onLogin = value; }
        }

        public OnCreateAccount OnCreateAccount
        {
            get { return onCreateAccount; }
            set { onCreateAccount = value; }
        }

        /// <summary>
        /// Only stores the delegate. The QueryMyData request method sends through
        /// queryPlayerDataHandler, whose response method is registered for 0x40008.
        /// </summary>
        public OnQueryMyData OnQueryMyData
        {
            get { return onQueryMyData; }
            set { onQueryMyData = value; }
        }

        /// <summary>
        /// Only stores the delegate. The QueryPlayerData request method sends through
        /// queryAvatarDataHandler, not queryPlayerDataHandler, whose response method is registered
        /// for 0x4000B.
        /// </summary>
        public OnQueryPlayerData OnQueryPlayerData
        {
            get { return onQueryPlayerData; }
            set { onQueryPlayerData = value; }
        }

        public OnQueryOpponents OnQueryOpponents
        {
            get { return onQueryOpponents; }
            set { onQueryOpponents = value; }
        }

        public OnCombat OnCombat
        {
            get { return onCombat; }
            set { onCombat = value; }
        }

        public OnQueryCombatRecord OnQueryCombatRecord
        {
            get { return onQueryCombatRecord; }
            set { onQueryCombatRecord = value; }
        }

        public OnCreateAvatar OnCreateAvatar
        {
            get { return onCreateAvatar; }
            set { onCreateAvatar = value; }
        }

        public OnAddEquipment OnAddEquipment
        {
            get { return onAddEquipment; }
            set { onAddEquipment = value; }
        }

        public OnEquipWeapon OnEquipWeapon
        {
            get { return onEquipWeapon; }
            set { onEquipWeapon = value; }
        }

        public OnAddCombatBonus OnAddCombatBonus
        {
            get { return onAddCombatBonus; }
            set { onAddCombatBonus = value; }
        }

        public OnRaffleWeapon OnRaffleWeapon
        {
            get { return onRaffleWeapon; }
            set { onRaffleWeapon = value; }
        }

        public OnReplaceWeapon OnReplaceWeapon
        {
            get { return onReplaceWeapon; }
            set { onReplaceWeapon = value; }
        }

        public OnUnequipWeapon OnUnequipWeapon
        {
            get { return onUnequipWeapon; }
            set { onUnequipWeapon = value; }
        }

        public OnFuseWeapon OnFuseWeapon
        {
            get { return onFuseWeapon; }
            set { onFuseWeapon = value; }
        }

        public OnQueryGoodsList OnQueryGoodsList
        {
            get { return onQueryGoodsList; }
            set { onQueryGoodsList = value; }
        }

        public OnBuyGoods OnBuyGoods
        {
            get { return onBuyGoods; }
            set { onBuyGoods = value; }
        }

        public OnChangeFacade OnChangeFacade
        {
            get { return onChangeFacade; }
            set { onChangeFacade = value; }
        }

        public OnUseConsumable OnUseConsumable
        {
            get { return onUseConsumable; }
            set { onUseConsumable = value; }
        }

        public OnSetEmail OnSetEmail
        {
            get { return onSetEmail; }
            set { onSetEmail = value; }
        }

        public OnUpdatePassword OnUpdatePassword
        {
            get { return onUpdatePassword; }
            set { onUpdatePassword = value; }
        }

        public OnAddFriend OnAddFriend
        {
            get { return onAddFriend; }
            set { onAddFriend = value; }
        }

        public OnQueryFriendList OnQueryFriendList
        {
            get { return onQueryFriendList; }
            set { onQueryFriendList = value; }
        }

        public OnQueryRequestedFriendList OnQueryRequestedFriendList
        {
            get { return onQueryRequestedFriendList; }
            set { onQueryRequestedFriendList = value; }
        }

        public OnSetReferrerCode OnSetReferrerCode
        {
            get { return onSetReferrerCode; }
            set { onSetReferrerCode = value; }
        }

        public OnRemoveFriend OnRemoveFriend
        {
            get { return onRemoveFriend; }
            set { onRemoveFriend = value; }
        }

        public OnDenyFriend OnDenyFriend
        {
            get { return onDenyFriend; }
            set { onDenyFriend = value; }
        }

        public OnAcceptFriend OnAcceptFriend
        {
            get { return onAcceptFriend; }
            set { onAcceptFriend = value; }
        }

        public OnQueryFollowerList OnQueryFollowerList
        {
            get { return onQueryFollowerList; }
            set { onQueryFollowerList = value; }
        }

        public OnRecruitFollower OnRecruitFollower
        {
            get { return onRecruitFollower; }
            set { onRecruitFollower = value; }
        }

        public OnCollectFollowerBonus OnCollectFollowerBonus
        {
            get { return onCollectFollowerBonus; }
            set { onCollectFollowerBonus = value; }
        }

        public OnQueryCombatMessageList OnQueryCombatMessageList
        {
            get { return onQueryCombatMessageList; }
            set { onQueryCombatMessageList = value; }
        }

        public OnAddCombatMessage OnAddCombatMessage
        {
            get { return onAddCombatMessage; }
            set { onAddCombatMessage = value; }
        }

        public OnAddSkill OnAddSkill
        {
            get { return onAddSkill; }
            set { onAddSkill = value; }
        }

        public OnRemoveSkill OnRemoveSkill
        {
            get { return onRemoveSkill; }
            set { onRemoveSkill = value; }
        }

        public OnUpgradeSkill OnUpgradeSkill
        {
            get { return onUpgradeSkill; }
            set { onUpgradeSkill = value; }
        }

        public OnQueryQuest OnQueryQuest
        {
            get { return onQueryQuest; }
            set { onQueryQuest = value; }
        }

        public OnDoQuest OnDoQuest
        {
            get { return onDoQuest; }
            set { onDoQuest = value; }
        }

        /// <summary>
        /// Only stores the delegate. ApplePurchaseTest and ApplePurchase both use the
        /// ApplePurchaseRes type, so only their distinct IDs, 0x40051 and 0x40053, separate them.
        /// </summary>
        public OnApplePurchaseTest OnApplePurchaseTest
        {
            get { return onApplePurchaseTest; }
            set { onApplePurchaseTest = value; }
        }

        public OnApplePurchase OnApplePurchase
        {
            get { return onApplePurchase; }
            set { onApplePurchase = value; }
        }

        public OnSharpenWeapon OnSharpenWeapon
        {
            get { return onSharpenWeapon; }
            set { onSharpenWeapon = value; }
        }

        public OnQueryAnnouncementList OnQueryAnnouncementList
        {
            get { return onQueryAnnouncementList; }
            set { onQueryAnnouncementList = value; }
        }

        public OnQueryWeaponCategoryList OnQueryWeaponCategoryList
        {
            get { return onQueryWeaponCategoryList; }
            set { onQueryWeaponCategoryList = value; }
        }

        public OnQueryRankList OnQueryRankList
        {
            get { return onQueryRankList; }
            set { onQueryRankList = value; }
        }

        public OnUpdateFacebookInfo OnUpdateFacebookInfo
        {
            get { return onUpdateFacebookInfo; }
            set { onUpdateFacebookInfo = value; }
        }

        public OnUpdateFacebookFriends OnUpdateFacebookFriends
        {
            get { return onUpdateFacebookFriends; }
            set { onUpdateFacebookFriends = value; }
        }

        public OnAddCombatMessageContent OnAddCombatMessageContent
        {
            get { return onAddCombatMessageContent; }
            set { onAddCombatMessageContent = value; }
        }

        public OnUpdateChallengeMessage OnUpdateChallengeMessage
        {
            get { return onUpdateChallengeMessage; }
            set { onUpdateChallengeMessage = value; }
        }

        public OnQueryStoryQuest OnQueryStoryQuest
        {
            get { return onQueryStoryQuest; }
            set { onQueryStoryQuest = value; }
        }

        public OnFinishStoryQuest OnFinishStoryQuest
        {
            get { return onFinishStoryQuest; }
            set { onFinishStoryQuest = value; }
        }

        public OnDoStoryQuest OnDoStoryQuest
        {
            get { return onDoStoryQuest; }
            set { onDoStoryQuest = value; }
        }

        public OnUpdateQuestNewFlag OnUpdateQuestNewFlag
        {
            get { return onUpdateQuestNewFlag; }
            set { onUpdateQuestNewFlag = value; }
        }

        public OnAddFollowerSlot OnAddFollowerSlot
        {
            get { return onAddFollowerSlot; }
            set { onAddFollowerSlot = value; }
        }

        public OnRemoveFollower OnRemoveFollower
        {
            get { return onRemoveFollower; }
            set { onRemoveFollower = value; }
        }

        public OnAddFollowerMood OnAddFollowerMood
        {
            get { return onAddFollowerMood; }
            set { onAddFollowerMood = value; }
        }

        public OnQueryFollowerWorkList OnQueryFollowerWorkList
        {
            get { return onQueryFollowerWorkList; }
            set { onQueryFollowerWorkList = value; }
        }

        public OnStartFollowerWork OnStartFollowerWork
        {
            get { return onStartFollowerWork; }
            set { onStartFollowerWork = value; }
        }

        public OnEndFollowerWork OnEndFollowerWork
        {
            get { return onEndFollowerWork; }
            set { onEndFollowerWork = value; }
        }

        public OnComplementFollowerAtWork OnComplementFollowerAtWork
        {
            get { return onComplementFollowerAtWork; }
            set { onComplementFollowerAtWork = value; }
        }

        public OnRemoveFollowerAtWork OnRemoveFollowerAtWork
        {
            get { return onRemoveFollowerAtWork; }
            set { onRemoveFollowerAtWork = value; }
        }

        public OnCancelFollowerWork OnCancelFollowerWork
        {
            get { return onCancelFollowerWork; }
            set { onCancelFollowerWork = value; }
        }

        public OnRecoverFollowerWorkLoss OnRecoverFollowerWorkLoss
        {
            get { return onRecoverFollowerWorkLoss; }
            set { onRecoverFollowerWorkLoss = value; }
        }

        public OnQueryHelpQuestList OnQueryHelpQuestList
        {
            get { return onQueryHelpQuestList; }
            set { onQueryHelpQuestList = value; }
        }

        public OnQueryAvatarStatistics OnQueryAvatarStatistics
        {
            get { return onQueryAvatarStatistics; }
            set { onQueryAvatarStatistics = value; }
        }

        public OnUpdateAvatarStatistics OnUpdateAvatarStatistics
        {
            get { return onUpdateAvatarStatistics; }
            set { onUpdateAvatarStatistics = value; }
        }

        public OnUpdateHelpQuest OnUpdateHelpQuest
        {
            get { return onUpdateHelpQuest; }
            set { onUpdateHelpQuest = value; }
        }

        /// <summary>
        /// Both accessors use the field onAddAcheivement, spelled differently from this property.
        /// </summary>
        public OnAddAchievement OnAddAchievement
        {
            get { return onAddAcheivement; }
            set { onAddAcheivement = value; }
        }

        public OnAddMoney OnAddMoney
        {
            get { return onAddMoney; }
            set { onAddMoney = value; }
        }

        public OnReportAddingQQFriend OnReportAddingQQFriend
        {
            get { return onReportAddingQQFriend; }
            set { onReportAddingQQFriend = value; }
        }

        public OnReportSendingMicroblog OnReportSendingMicroblog
        {
            get { return onReportSendingMicroblog; }
            set { onReportSendingMicroblog = value; }
        }

        public OnSendAPNToken OnSendAPNToken
        {
            get { return onSendAPNToken; }
            set { onSendAPNToken = value; }
        }

        public OnQueryInitData OnQueryInitData
        {
            get { return onQueryInitData; }
            set { onQueryInitData = value; }
        }

        public OnUpdateName OnUpdateName
        {
            get { return onUpdateName; }
            set { onUpdateName = value; }
        }

        public OnRefreshWeaponSkill OnRefreshWeaponSkill
        {
            get { return onRefreshWeaponSkill; }
            set { onRefreshWeaponSkill = value; }
        }

        public OnSaveWeaponSkill OnSaveWeaponSkill
        {
            get { return onSaveWeaponSkill; }
            set { onSaveWeaponSkill = value; }
        }

        public OnSeekSaveHelp OnSeekSaveHelp
        {
            get { return onSeekSaveHelp; }
            set { onSeekSaveHelp = value; }
        }

        public OnStealFollowerWorkIncome OnStealFollowerWorkIncome
        {
            get { return onStealFollowerWorkIncome; }
            set { onStealFollowerWorkIncome = value; }
        }

        public OnQueryFollowerWorkInfo OnQueryFollowerWorkInfo
        {
            get { return onQueryFollowerWorkInfo; }
            set { onQueryFollowerWorkInfo = value; }
        }

        public OnResetDungeon OnResetDungeon
        {
            get { return onResetDungeon; }
            set { onResetDungeon = value; }
        }

        /// <summary>
        /// Only stores the delegate. Chat results are registered for 0x400A4. World and guild chat
        /// messages use separate IDs, 0x400A5 and 0x400A6, each with its own handler.
        /// </summary>
        public OnChat OnChat
        {
            get { return onChat; }
            set { onChat = value; }
        }

        public OnAddWorldChatMessage OnAddWorldChatMessage
        {
            get { return onAddWorldChatMessage; }
            set { onAddWorldChatMessage = value; }
        }

        public OnAddGuildChatMessage OnAddGuildChatMessage
        {
            get { return onAddGuildChatMessage; }
            set { onAddGuildChatMessage = value; }
        }

        public OnEnterWorldChatChannel OnEnterWorldChatChannel
        {
            get { return onEnterWorldChatChannel; }
            set { onEnterWorldChatChannel = value; }
        }

        public OnEnterGuildChatChannel OnEnterGuildChatChannel
        {
            get { return onEnterGuildChatChannel; }
            set { onEnterGuildChatChannel = value; }
        }

        public OnAddSystemMessage OnAddSystemMessage
        {
            get { return onAddSystemMessage; }
            set { onAddSystemMessage = value; }
        }

        public OnSellFacade OnSellFacade
        {
            get { return onSellFacade; }
            set { onSellFacade = value; }
        }

        public OnQueryFacadeGoodsList OnQueryFacadeGoodsList
        {
            get { return onQueryFacadeGoodsList; }
            set { onQueryFacadeGoodsList = value; }
        }

        public OnSynchronizeMoney OnSynchronizeMoney
        {
            get { return onSynchronizeMoney; }
            set { onSynchronizeMoney = value; }
        }

        public OnQueryTournament OnQueryTournament
        {
            get { return onQueryTournament; }
            set { onQueryTournament = value; }
        }

        public OnApplyTournament OnApplyTournament
        {
            get { return onApplyTournament; }
            set { onApplyTournament = value; }
        }

        public OnGetTournamentWager OnGetTournamentWager
        {
            get { return onGetTournamentWager; }
            set { onGetTournamentWager = value; }
        }

        public OnCreateGuild OnCreateGuild
        {
            get { return onCreateGuild; }
            set { onCreateGuild = value; }
        }

        public OnQueryGuild OnQueryGuild
        {
            get { return onQueryGuild; }
            set { onQueryGuild = value; }
        }

        public OnApplyJoinGuild OnApplyJoinGuild
        {
            get { return onApplyJoinGuild; }
            set { onApplyJoinGuild = value; }
        }

        public OnInviteJoinGuild OnInviteJoinGuild
        {
            get { return onInviteJoinGuild; }
            set { onInviteJoinGuild = value; }
        }

        public OnInitiativeQuitGuild OnInitiativeQuitGuild
        {
            get { return onInitiativeQuitGuild; }
            set { onInitiativeQuitGuild = value; }
        }

        public OnPassiveQuitGuild OnPassiveQuitGuild
        {
            get { return onPassiveQuitGuild; }
            set { onPassiveQuitGuild = value; }
        }

        public OnAppointPost OnAppointPost
        {
            get { return onAppointPost; }
            set { onAppointPost = value; }
        }

        public OnConfirmJoinGuild OnConfirmJoinGuild
        {
            get { return onConfirmJoinGuild; }
            set { onConfirmJoinGuild = value; }
        }

        public OnConfirmInviteJoinGuild OnConfirmInviteJoinGuild
        {
            get { return onConfirmInviteJoinGuild; }
            set { onConfirmInviteJoinGuild = value; }
        }

        public OnEditGuildDeclaration OnEditGuildDeclaration
        {
            get { return onEditGuildDeclaration; }
            set { onEditGuildDeclaration = value; }
        }

        public OnDonateGuildItem OnDonateGuildItem
        {
            get { return onDonateGuildItem; }
            set { onDonateGuildItem = value; }
        }

        public OnGetGuildMonsterReward OnGetGuildMonsterReward
        {
            get { return onGetGuildMonsterReward; }
            set { onGetGuildMonsterReward = value; }
        }

        public OnTrainPlayerProperty OnTrainPlayerProperty
        {
            get { return onTrainPlayerProperty; }
            set { onTrainPlayerProperty = value; }
        }

        public OnChooseProficient OnChooseProficient
        {
            get { return onChooseProficient; }
            set { onChooseProficient = value; }
        }

        public OnUpgradeEquipmentLevel OnUpgradeEquipmentLevel
        {
            get { return onUpgradeEquipmentLevel; }
            set { onUpgradeEquipmentLevel = value; }
        }

        public OnUpgradeEquipmentQuality OnUpgradeEquipmentQuality
        {
            get { return onUpgradeEquipmentQuality; }
            set { onUpgradeEquipmentQuality = value; }
        }

        public OnInheritEquipment OnInheritEquipment
        {
            get { return onInheritEquipment; }
            set { onInheritEquipment = value; }
        }

        public OnSellEquipment OnSellEquipment
        {
            get { return onSellEquipment; }
            set { onSellEquipment = value; }
        }

        public OnSellConsumable OnSellConsumable
        {
            get { return onSellConsumable; }
            set { onSellConsumable = value; }
        }

        public OnFillUpgradeEquipmentQualityMaterial OnFillUpgradeEquipmentQualityMaterial
        {
            get { return onFillUpgradeEquipmentQualityMaterial; }
            set { onFillUpgradeEquipmentQualityMaterial = value; }
        }

        public OnExchangeGameMoney OnExchangeGameMoney
        {
            get { return onExchangeGameMoney; }
            set { onExchangeGameMoney = value; }
        }

        public OnOpenProtectFollower OnOpenProtectFollower
        {
            get { return onOpenProtectFollower; }
            set { onOpenProtectFollower = value; }
        }
        public OnUpdateDailyTask OnUpdateDailyTask
        {
            get { return onUpdateDailyTask; }
            set { onUpdateDailyTask = value; }
        }

        public OnBuyPoint OnBuyPoint
        {
            get { return onBuyPoint; }
            set { onBuyPoint = value; }
        }

        public OnGetDungeonOwnerMoney OnGetDungeonOwnerMoney
        {
            get { return onGetDungeonOwnerMoney; }
            set { onGetDungeonOwnerMoney = value; }
        }

        public OnQueryDungeonOwnerMoney OnQueryDungeonOwnerMoney
        {
            get { return onQueryDungeonOwnerMoney; }
            set { onQueryDungeonOwnerMoney = value; }
        }

        #region IClientHelper Members

        /// <summary>
        /// Write-only. OnMyConnected reads the value when it calls AuthToken, so it must be set
        /// before ConnectIS or a reconnect reaches a successful connect. Setting it later affects
        /// only the next successful connect, not the current session.
        /// </summary>
        public string Token
        {
            set { token = value; }
        }

        /// <summary>
        /// Write-only. The value feeds AuthToken in OnMyConnected and is the ID QueryMyData sends.
        /// Chat, StealFollowerWorkIncome and QueryFollowerWorkInfo declare their own accountID
        /// parameter, which hides this field inside those methods. If never set, the field keeps
        /// its default of 0.
        /// </summary>
        public int AccountID
        {
            set { accountID = value; }
        }

        /// <summary>
        /// Returns the flag given to the last Initialize call, or false before Initialize has run.
        /// </summary>
        public bool PollingMode
        {
            get { return pollingMode; }
        }

        /// <summary>
        /// Builds everything the other members use; ConnectIS and every request method dereference
        /// fields set here. A second call replaces the transmitter, the queue and every handler,
        /// and registers each ID again; what ProtoBufController does with a repeat registration is
        /// decided there. An existing connection is left as is, and the new transmitter gets a
        /// connection only on the next successful connect.
        /// </summary>
        public void Initialize(bool pollingMode)
        {
            // Every connection that ConnectIS creates comes from this shared NetworkManager
            // instance.
            networkManager = NetworkManager.Instance;

            this.pollingMode = pollingMode;

            // Starting at DISCONNECTED makes DisconnectIS return false until a connect succeeds.
            // It also stops OnMyDisconnected from flagging a notice before ConnectIS has moved the
            // status on.
            networkStatus = NetStatus.NETSTATUS_DISCONNECTED;

            // Cleared here so that the first OnMyConnected after Initialize treats a failure as a
            // first connect and reports it through onISConnected.
            isReconnecting = false;
            responses = new Queue<Message>();
            
            // The transmitter gets its back reference before any handler is built. Every handler
            // below then receives this same transmitter, so all of them send over whichever
            // connection OnMyConnected later assigns to it.
            transmitter = new Transmitter();
            transmitter.ClientHelper = this;

            // Every handler is constructed before the first RegisterProtocolHandler call further
            // down. This guarantees that each method group passed there has a non-null target;
            // moving a constructor below its registration would throw when the method group is
            // created.
            loginHandler = new LoginHandler(this, transmitter);
            queryManifestHandler = new QueryManifestHandler(this,transmitter);
            interfaceHandler = new InterfaceHandler(this, transmitter);
            queryPlayerDataHandler = new QueryPlayerDataHandler(this, transmitter);
            queryAvatarDataHandler = new QueryAvatarDataHandler(this, transmitter);
            createAvatarHandler = new CreateAvatarHandler(this, transmitter);
            queryOpponentsHandler = new QueryOpponentsHandler(this, transmitter);
            combatHandler = new CombatHandler(this, transmitter);
            queryCombatRecordHandler = new QueryCombatRecordHandler(this, transmitter);
            addEquipmentHandler = new AddEquipmentHandler(this, transmitter);
            equipWeaponHandler = new EquipWeaponHandler(this, transmitter);
            addCombatBonusHandler = new AddCombatBonusHandler(this, transmitter);
            raffleWeaponHandler = new RaffleWeaponHandler(this, transmitter);
            replaceWeaponHandler = new ReplaceWeaponHandler(this, transmitter);
            unequipWeaponHandler = new UnequipWeaponHandler(this, transmitter);
            fuseWeaponHandler = new FuseWeaponHandler(this, transmitter);
            queryGoodsListHandler = new QueryGoodsListHandler(this, transmitter);
            buyGoodsHandler = new BuyGoodsHandler(this, transmitter);
            changeFacadeHandler = new ChangeFacadeHandler(this, transmitter);
            useConsumableHandler = new UseConsumableHandler(this, transmitter);
            setEmailHandler = new SetEmailHandler(this, transmitter);
            updatePasswordHandler = new UpdatePasswordHandler(this, transmitter);
            addFriendHandler = new AddFriendHandler(this, transmitter);
            queryFriendListHandler = new QueryFriendListHandler(this, transmitter);
            queryRequestedFriendListHandler = new QueryRequestedFriendListHandler(this, transmitter);
            setReferrerCodeHandler = new SetReferrerCodeHandler(this, transmitter);
            removeFriendHandler = new RemoveFriendHandler(this, transmitter);
            denyFriendHandler = new DenyFriendHandler(this, transmitter);
            acceptFriendHandler = new AcceptFriendHandler(this, transmitter);
            queryFollowerListHandler = new QueryFollowerListHandler(this, transmitter);
            recruitFollowerHandler = new RecruitFollowerHandler(this, transmitter);
            collectFollowerBonusHandler = new CollectFollowerBonusHandler(this, transmitter);
            queryCombatMessageListHandler = new QueryCombatMessageListHandler(this, transmitter);
            addCombatMessageHandler = new AddCombatMessageHandler(this, transmitter);
            createAccountHandler = new CreateAccountHandler(this, transmitter);
            addSkillHandler = new AddSkillHandler(this, transmitter);
            removeSkillHandler = new RemoveSkillHandler(this, transmitter);
            upgradeSkillHandler = new UpgradeSkillHandler(this, transmitter);
            queryQuestHandler = new QueryQuestHandler(this, transmitter);
            doQuestHandler = new DoQuestHandler(this, transmitter);
            applePurchaseTestHandler = new ApplePurchaseTestHandler(this, transmitter);
            applePurchaseHandler = new ApplePurchaseHandler(this, transmitter);
            sharpenWeaponHandler = new SharpenWeaponHandler(this, transmitter);
            queryAnnouncementListHandler = new QueryAnnouncementListHandler(this, transmitter);
            queryWeaponCategoryListHandler = new QueryWeaponCategoryListHandler(this, transmitter);
            queryRankListHandler = new QueryRankListHandler(this, transmitter);
            updateFacebookInfoHandler = new UpdateFacebookInfoHandler(this, transmitter);
            updateFacebookFriendsHandler = new UpdateFacebookFriendsHandler(this, transmitter);
            addCombatMessageContentHandler = new AddCombatMessageContentHandler(this, transmitter);
            updateChallengeMessageHandler = new UpdateChallengeMessageHandler(this, transmitter);
            queryStoryQuestListHandler = new QueryStoryQuestListHandler(this, transmitter);
            finishStoryQuestHandler = new FinishStoryQuestHandler(this, transmitter);
            doStoryQuestHandler = new DoStoryQuestHandler(this, transmitter);
            // Same construction as the lines around it; only the spacing differs.
            updateQuestNewFlagHandler=new UpdateQuestNewFlagHandler(this,transmitter);
            addFollowerSlotHandler = new AddFollowerSlotHandler(this, transmitter);
            removeFollowerHandler = new RemoveFollowerHandler(this, transmitter);
            addFollowerMoodHandler = new AddFollowerMoodHandler(this, transmitter);
            queryFollowerWorkListHandler = new QueryFollowerWorkListHandler(this, transmitter);
            startFollowerWorkHandler = new StartFollowerWorkHandler(this, transmitter);
            endFollowerWorkHandler = new EndFollowerWorkHandler(this, transmitter);
            complementFollowerAtWorkHandler = new ComplementFollowerAtWorkHandler(this, transmitter);
            removeFollowerAtWorkHandler = new RemoveFollowerAtWorkHandler(this, transmitter);
            accelerateFollowerWorkHandler = new AccelerateFollowerWorkHandler(this, transmitter);
            cancelFollowerWorkHandler = new CancelFollowerWorkHandler(this, transmitter);
            recoverFollowerWorkLossHandler = new RecoverFollowerWorkLossHandler(this, transmitter);
            queryHelpQuestListHandler = new QueryHelpQuestListHandler(this, transmitter);
            queryAvatarStatisticsHandler = new QueryAvatarStatisticsHandler(this, transmitter);
            updateAvatarStatisticsHandler = new UpdateAvatarStatisticsHandler(this, transmitter);
            updateHelpQuestHandler = new UpdateHelpQuestHandler(this, transmitter);
            addAchievementHandler = new AddAchievementHandler(this, transmitter);
            addMoneyHandler = new AddMoneyHandler(this, transmitter);
            reportAddingQQFriendHandler = new ReportAddingQQFriendHandler(this, transmitter);
            reportSendingMicroblogHandler = new ReportSendingMicroblogHandler(this, transmitter);
            sendAPNTokenHandler = new SendAPNTokenHandler(this, transmitter);
            queryInitDataHandler = new QueryInitDataHandler(this, transmitter);
            updateNameHandler = new UpdateNameHandler(this, transmitter);
            refreshWeaponSkillHandler = new RefreshWeaponSkillHandler(this, transmitter);
            saveWeaponSkillHandler = new SaveWeaponSkillHandler(this, transmitter);
            seekSaveHelpHandler = new SeekSaveHelpHandler(this, transmitter);
            stealFollowerWorkIncomeHandler = new StealFollowerWorkIncomeHandler(this, transmitter);
            queryFollowerWorkInfoHandler = new QueryFollowerWorkInfoHandler(this, transmitter);
            resetDungeonHandler = new ResetDungeonHandler(this, transmitter);
            chatHandler = new ChatHandler(this, transmitter);
            addWorldChatMessageHandler = new AddWorldChatMessageHandler(this, transmitter);
            addGuildChatMessageHandler = new AddGuildChatMessageHandler(this, transmitter);
            enterWorldChatChannelHandler = new EnterWorldChatChannelHandler(this, transmitter);
            addSystemMessageHandler = new AddSystemMessageHandler(this, transmitter);
            sellFacadeHandler = new SellFacadeHandler(this, transmitter);
            queryFacadeGoodsListHandler = new QueryFacadeGoodsListHandler(this, transmitter);
            synchronizeMoneyHandler = new SynchronizeMoneyHandler(this, transmitter);
            queryTournamentHandler = new QueryTournamentHandler(this, transmitter);
            applyTournamentHandler = new ApplyTournamentHandler(this, transmitter);
            getTournamentWagerHandler = new GetTournamentWagerHandler(this, transmitter);
            createGuildHandler = new CreateGuildHandler(this, transmitter);
            queryGuildHandler = new QueryGuildHandler(this, transmitter);
            applyJoinGuildHandler = new ApplyJoinGuildHandler(this, transmitter);
            inviteJoinGuildHandler = new InviteJoinGuildHandler(this, transmitter);
            initiativeQuitGuildHandler = new InitiativeQuitGuildHandler(this, transmitter);
            passiveQuitGuildHandler = new PassiveQuitGuildHandler(this, transmitter);
            appointPostHandler = new AppointPostHandler(this, transmitter);
            confirmJoinGuildHandler = new ConfirmJoinGuildHandler(this, transmitter);
            confirmInviteJoinGuildHandler = new ConfirmInviteJoinGuildHandler(this, transmitter);
            editGuildDeclarationHandler = new EditGuildDeclarationHandler(this, transmitter);
            donateGuildItemHandler = new DonateGuildItemHandler(this, transmitter);
            // Built here, after the guild handlers rather than next to
            // enterWorldChatChannelHandler. The position has no effect, because registration
            // starts only after every handler exists.
            enterGuildChatChannelHandler = new EnterGuildChatChannelHandler(this, transmitter);
            getGuildMonsterRewardHandler = new GetGuildMonsterRewardHandler(this, transmitter);
            trainPlayerPropertyHandler = new TrainPlayerPropertyHandler(this, transmitter);
            chooseProficientHandler = new ChooseProficientHandler(this, transmitter);
            upgradeEquipmentLevelHandler = new UpgradeEquipmentLevelHandler(this, transmitter);
            upgradeEquipmentQualityHandler = new UpgradeEquipmentQualityHandler(this, transmitter);
            inheritEquipmentHandler = new InheritEquipmentHandler(this, transmitter);
            sellEquipmentHandler = new SellEquipmentHandler(this, transmitter);
            sellConsumableHandler = new SellConsumableHandler(this, transmitter);
            fillUpgradeEquipmentQualityMaterialHandler = new FillUpgradeEquipmentQualityMaterialHandler(this, transmitter);
            exchangeGameMoneyHandler = new ExchangeGameMoneyHandler(this, transmitter);
            openProtectFollowerHandler = new OpenProtectFollowerHandler(this, transmitter);
            updateDailyTaskHandler = new UpdateDailyTaskHandler(this, transmitter);
            buyPointHandler = new BuyPointHandler(this, transmitter);
            getDungeonOwnerMoneyHandler = new GetDungeonOwnerMoneyHandler(this, transmitter);
            queryDungeonOwnerMoneyHandler = new QueryDungeonOwnerMoneyHandler(this, transmitter);

            // Each RegisterProtocol call links a protocol ID to its message type. Each
            // RegisterProtocolHandler call that follows links the same ID to the handler method
            // ProtoBufController dispatches it to. Here, and at 0x20002 and 0x20004, only the type
            // is registered. Those three handlers are polled from Update instead.
            ProtoBufController.Instance.RegisterProtocol(0x20006, typeof(com.weldanix.corgi.protocol.QueryManifestRes));

            ProtoBufController.Instance.RegisterProtocol(0x20002, typeof(com.weldanix.corgi.protocol.LoginRes));
            
            // The auth token exchange started in OnMyConnected ends here. Messages with this ID go
            // to interfaceHandler.OnAuthTokeRes, which is why OnMyConnected raises no callback
            // when AuthToken returns true.
            ProtoBufController.Instance.RegisterProtocol(0x30002, typeof(com.weldanix.corgi.protocol.AuthTokenRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x30002, interfaceHandler.OnAuthTokeRes);

            ProtoBufController.Instance.RegisterProtocol(0x40008, typeof(com.weldanix.corgi.protocol.QueryPlayerInfoRes));
            // Messages for the QueryMyData request method are handled by queryPlayerDataHandler.
            // The next registration, 0x4000B, belongs to queryAvatarDataHandler, which serves the
            // QueryPlayerData request method.
            ProtoBufController.Instance.RegisterProtocolHandler(0x40008, queryPlayerDataHandler.OnQueryPlayerDataRes);
            
            ProtoBufController.Instance.RegisterProtocol(0x4000B, typeof(com.weldanix.corgi.protocol.QueryAvatarInfoRes)); 
            ProtoBufController.Instance.RegisterProtocolHandler(0x4000B, queryAvatarDataHandler.OnQueryAvatarDataRes);
            
            ProtoBufController.Instance.RegisterProtocol(0x40011,typeof(com.weldanix.corgi.protocol.CreateAvatarRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40011,createAvatarHandler.OnCreateAvatarRes);
            
            // This is the one ID in the 0x6 range; it routes to combatHandler.OnCombatRes, the
            // handler used by the Combat request method.
            ProtoBufController.Instance.RegisterProtocol(0x60002,typeof(com.weldanix.corgi.protocol.CombatRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x60002,combatHandler.OnCombatRes);
            
            ProtoBufController.Instance.RegisterProtocol(0x4000D, typeof(com.weldanix.corgi.protocol.QueryOpponentsRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4000D, queryOpponentsHandler.OnQueryOpponentsRes);

            ProtoBufController.Instance.RegisterProtocol(0x4000F, typeof(com.weldanix.corgi.protocol.QueryCombatRecordRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4000F, queryCombatRecordHandler.OnQueryCombatRecordRes);
            
            // This message type has no Res suffix, and no method in this class sends an
            // AddEquipment request. The only way this class gets addEquipmentHandler running is an
            // incoming message with this ID.
            ProtoBufController.Instance.RegisterProtocol(0x40015, typeof(com.weldanix.corgi.protocol.AddEquipment));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40015, addEquipmentHandler.OnAddEquipment);
            
            ProtoBufController.Instance.RegisterProtocol(0x40017, typeof(com.weldanix.corgi.protocol.EquipWeaponRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40017, equipWeaponHandler.OnEquipWeapon);

            ProtoBufController.Instance.RegisterProtocol(0x40019, typeof(com.weldanix.corgi.protocol.AddCombatBonusRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40019, addCombatBonusHandler.OnAddCombatBonus);

            ProtoBufController.Instance.RegisterProtocol(0x4001B, typeof(com.weldanix.corgi.protocol.RaffleWeaponRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4001B, raffleWeaponHandler.OnRaffleWeapon);
            
            ProtoBufController.Instance.RegisterProtocol(0x4001D, typeof(com.weldanix.corgi.protocol.ReplaceWeaponRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4001D, replaceWeaponHandler.OnReplaceWeapon);
            
            ProtoBufController.Instance.RegisterProtocol(0x4001F, typeof(com.weldanix.corgi.protocol.UnequipWeaponRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4001F, unequipWeaponHandler.OnUnequipWeapon);

            ProtoBufController.Instance.RegisterProtocol(0x40024, typeof(com.weldanix.corgi.protocol.FuseWeaponRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40024, fuseWeaponHandler.OnFuseWeapon);
            
            // Goods list messages use 0x50002 and facade goods messages use 0x50006; these are the
            // only two IDs in this range.
            ProtoBufController.Instance.RegisterProtocol(0x50002, typeof(com.weldanix.corgi.protocol.QueryGoodsListRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x50002, queryGoodsListHandler.OnQueryGoodsList);
            
            ProtoBufController.Instance.RegisterProtocol(0x40039, typeof(com.weldanix.corgi.protocol.BuyGoodsRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40039, buyGoodsHandler.OnBuyGoods);

            ProtoBufController.Instance.RegisterProtocol(0x4003D, typeof(com.weldanix.corgi.protocol.ChangeFacadeRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4003D, changeFacadeHandler.OnChangeFacade);

            ProtoBufController.Instance.RegisterProtocol(0x4003B, typeof(com.weldanix.corgi.protocol.UseConsumableRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4003B, useConsumableHandler.OnUseConsumable);

            ProtoBufController.Instance.RegisterProtocol(0x40027, typeof(com.weldanix.corgi.protocol.SetEmailRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40027, setEmailHandler.OnSetEmail);

            ProtoBufController.Instance.RegisterProtocol(0x40029, typeof(com.weldanix.corgi.protocol.UpdatePasswordRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40029, updatePasswordHandler.OnUpdatePassword);

            ProtoBufController.Instance.RegisterProtocol(0x4002B, typeof(com.weldanix.corgi.protocol.AddFriendRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4002B, addFriendHandler.OnAddFriend);

            ProtoBufController.Instance.RegisterProtocol(0x4002D, typeof(com.weldanix.corgi.protocol.QueryFriendListRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4002D, queryFriendListHandler.OnQueryFriendList);

            ProtoBufController.Instance.RegisterProtocol(0x4002F, typeof(com.weldanix.corgi.protocol.QueryRequestedFriendListRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4002F, queryRequestedFriendListHandler.OnQueryRequestedFriendList);

            ProtoBufController.Instance.RegisterProtocol(0x40037, typeof(com.weldanix.corgi.protocol.SetReferrerCodeRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40037, setReferrerCodeHandler.OnSetReferrerCode);
            
            ProtoBufController.Instance.RegisterProtocol(0x40035, typeof(com.weldanix.corgi.protocol.RemoveFriendRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40035, removeFriendHandler.OnRemoveFriend);
            
            ProtoBufController.Instance.RegisterProtocol(0x40033, typeof(com.weldanix.corgi.protocol.DenyFriendRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40033, denyFriendHandler.OnDenyFriend);

            ProtoBufController.Instance.RegisterProtocol(0x40031, typeof(com.weldanix.corgi.protocol.AcceptFriendRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40031, acceptFriendHandler.OnAcceptFriend);

            // The type is QueryFollowerRes and the handler method is OnQueryFollowerList. This
            // class has no request method that sends through queryFollowerListHandler.
            ProtoBufController.Instance.RegisterProtocol(0x40043, typeof(com.weldanix.corgi.protocol.QueryFollowerRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40043, queryFollowerListHandler.OnQueryFollowerList);

            ProtoBufController.Instance.RegisterProtocol(0x4003F, typeof(com.weldanix.corgi.protocol.RecruitFollowerRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4003F, recruitFollowerHandler.OnRecruitFollower);

            // The type name CollectFollowerCoinBonusRes differs from the handler name. No request
            // method here uses collectFollowerBonusHandler, so it runs only when this ID arrives.
            ProtoBufController.Instance.RegisterProtocol(0x40045, typeof(com.weldanix.corgi.protocol.CollectFollowerCoinBonusRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40045, collectFollowerBonusHandler.OnCollectFollowerBonus);

            ProtoBufController.Instance.RegisterProtocol(0x40021, typeof(com.weldanix.corgi.protocol.QueryCombatMessageListRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40021, queryCombatMessageListHandler.OnQueryCombatMessageList);

            // Like 0x40015, this uses a type without a Res suffix and has no matching request
            // method in this class.
            ProtoBufController.Instance.RegisterProtocol(0x40022, typeof(com.weldanix.corgi.protocol.AddCombatMessage));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40022, addCombatMessageHandler.OnAddCombatMessage);

            // Type only, with no handler method. createAccountHandler is advanced from Update
            // while it is creating, just as loginHandler is for 0x20002.
            ProtoBufController.Instance.RegisterProtocol(0x20004, typeof(com.weldanix.corgi.protocol.CreateAccountRes));

            ProtoBufController.Instance.RegisterProtocol(0x4004B, typeof(com.weldanix.corgi.protocol.AddSkillRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4004B, addSkillHandler.OnAddSkill);

            ProtoBufController.Instance.RegisterProtocol(0x4004D, typeof(com.weldanix.corgi.protocol.RemoveSkillRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4004D, removeSkillHandler.OnRemoveSkill);

            ProtoBufController.Instance.RegisterProtocol(0x4004F, typeof(com.weldanix.corgi.protocol.UpgradeSkillRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4004F, upgradeSkillHandler.OnUpgradeSkill);
            
            ProtoBufController.Instance.RegisterProtocol(0x40047, typeof(com.weldanix.corgi.protocol.QueryQuestRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40047, queryQuestHandler.OnQueryQuest);

            ProtoBufController.Instance.RegisterProtocol(0x40049, typeof(com.weldanix.corgi.protocol.DoQuestRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40049, doQuestHandler.OnDoQuest);

            // 0x40051 and 0x40053 both register ApplePurchaseRes. Each ID is dispatched to a
            // different handler, so a wrong ID on an incoming message would reach the other
            // purchase handler.
            ProtoBufController.Instance.RegisterProtocol(0x40051, typeof(com.weldanix.corgi.protocol.ApplePurchaseRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40051, applePurchaseTestHandler.OnApplePurchaseTest);

            ProtoBufController.Instance.RegisterProtocol(0x40053, typeof(com.weldanix.corgi.protocol.ApplePurchaseRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40053, applePurchaseHandler.OnApplePurchase);
            
            // The message type name says polish while the handler and request method say sharpen;
            // they are linked only through this ID.
            ProtoBufController.Instance.RegisterProtocol(0x40055, typeof(com.weldanix.corgi.protocol.PolishWeaponRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40055, sharpenWeaponHandler.OnSharpenWeapon);

            // Registered out of numeric order. Registration is by ID, so where it sits in this
            // list has no effect.
            ProtoBufController.Instance.RegisterProtocol(0x40087, typeof(com.weldanix.corgi.protocol.QueryAnnouncementListRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40087, queryAnnouncementListHandler.OnQueryAnnouncementList);

            ProtoBufController.Instance.RegisterProtocol(0x40057, typeof(com.weldanix.corgi.protocol.QueryWeaponCategoryRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40057, queryWeaponCategoryListHandler.OnQueryWeaponCategoryList);

            ProtoBufController.Instance.RegisterProtocol(0x40059, typeof(com.weldanix.corgi.protocol.QueryRankListRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40059, queryRankListHandler.OnQueryRankList);

            ProtoBufController.Instance.RegisterProtocol(0x4005B, typeof(com.weldanix.corgi.protocol.UpdateFacebookInfoRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4005B, updateFacebookInfoHandler.OnUpdateFacebookInfo);

            ProtoBufController.Instance.RegisterProtocol(0x4005D, typeof(com.weldanix.corgi.protocol.UpdateFacebookFriendsRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4005D, updateFacebookFriendsHandler.OnUpdateFacebookFriends);

            ProtoBufController.Instance.RegisterProtocol(0x4005F, typeof(com.weldanix.corgi.protocol.AddCombatMessageContentRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4005F, addCombatMessageContentHandler.OnAddCombatMessageContent);

            ProtoBufController.Instance.RegisterProtocol(0x40061, typeof(com.weldanix.corgi.protocol.UpdateChallengeMessageRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40061, updateChallengeMessageHandler.OnUpdateChallengeMessage);
            
            ProtoBufController.Instance.RegisterProtocol(0x40063, typeof(com.weldanix.corgi.protocol.QueryStoryQuestListRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40063, queryStoryQuestListHandler.OnQueryStoryQuest);

            ProtoBufController.Instance.RegisterProtocol(0x40065, typeof(com.weldanix.corgi.protocol.FinishStoryQuestRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40065, finishStoryQuestHandler.OnFinishStoryQuest);

            ProtoBufController.Instance.RegisterProtocol(0x40067, typeof(com.weldanix.corgi.protocol.DoStoryQuestRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40067, doStoryQuestHandler.OnDoStoryQuest);
            
            ProtoBufController.Instance.RegisterProtocol(0x40069, typeof(com.weldanix.corgi.protocol.UpdateQuestNewFlagRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40069, updateQuestNewFlagHandler.OnUpdateQuestNewFlag);
            
            ProtoBufController.Instance.RegisterProtocol(0x4006B, typeof(com.weldanix.corgi.protocol.AddFollowerSlotRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4006B, addFollowerSlotHandler.OnAddFollowerSlot);

            ProtoBufController.Instance.RegisterProtocol(0x4006D, typeof(com.weldanix.corgi.protocol.RemoveFollowerRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4006D, removeFollowerHandler.OnRemoveFollower);
            
            ProtoBufController.Instance.RegisterProtocol(0x4006F, typeof(com.weldanix.corgi.protocol.AddFollowerMoodRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4006F, addFollowerMoodHandler.OnAddFollowerMood);

            ProtoBufController.Instance.RegisterProtocol(0x40073, typeof(com.weldanix.corgi.protocol.QueryFollowerWorkListRes));
            // The handler method registered here is OnQueryFollowerWork, not
            // OnQueryFollowerWorkList. This class has no request method for the follower work
            // list.
            ProtoBufController.Instance.RegisterProtocolHandler(0x40073, queryFollowerWorkListHandler.OnQueryFollowerWork);

            ProtoBufController.Instance.RegisterProtocol(0x40071, typeof(com.weldanix.corgi.protocol.StartFollowerWorkRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40071, startFollowerWorkHandler.OnStartFollowerWork);

            ProtoBufController.Instance.RegisterProtocol(0x40075, typeof(com.weldanix.corgi.protocol.EndFollowerWorkRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40075, endFollowerWorkHandler.OnEndFollowerWork);

            ProtoBufController.Instance.RegisterProtocol(0x40077, typeof(com.weldanix.corgi.protocol.ComplementFollowerAtWorkRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40077, complementFollowerAtWorkHandler.OnComplementFollowerAtWork);

            // 0x4009E is registered between 0x40077 and 0x40079. The ID, not its place in this
            // list, decides dispatch.
            ProtoBufController.Instance.RegisterProtocol(0x4009E, typeof(com.weldanix.corgi.protocol.RemoveFollowerAtWorkRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4009E, removeFollowerAtWorkHandler.OnRemoveFollowerAtWork);
            
            ProtoBufController.Instance.RegisterProtocol(0x40079, typeof(com.weldanix.corgi.protocol.AccelerateFollowerWorkRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40079, accelerateFollowerWorkHandler.OnAccelerateFollowerWork);

            ProtoBufController.Instance.RegisterProtocol(0x4007B, typeof(com.weldanix.corgi.protocol.CancelFollowerWorkRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4007B, cancelFollowerWorkHandler.OnCancelFollowerWork);

            ProtoBufController.Instance.RegisterProtocol(0x4007D, typeof(com.weldanix.corgi.protocol.RecoverFollowerWorkLossRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4007D, recoverFollowerWorkLossHandler.OnRecoverFollowerWorkLoss);

            ProtoBufController.Instance.RegisterProtocol(0x4007F, typeof(com.weldanix.corgi.protocol.QueryHelpQuestListRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4007F, queryHelpQuestListHandler.OnQueryHelpQuestList);
            
            ProtoBufController.Instance.RegisterProtocol(0x40083, typeof(com.weldanix.corgi.protocol.QueryAvatarStatisticsRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40083, queryAvatarStatisticsHandler.OnQueryAvatarStatistics);

            ProtoBufController.Instance.RegisterProtocol(0x40085, typeof(com.weldanix.corgi.protocol.UpdateAvatarStatisticsRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40085, updateAvatarStatisticsHandler.OnUpdateAvatarStatistics);

            ProtoBufController.Instance.RegisterProtocol(0x40081, typeof(com.weldanix.corgi.protocol.UpdateHelpQuestRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40081, updateHelpQuestHandler.OnUpdateHelpQuest);

            // Like 0x40015 and 0x40022, this uses a type without a Res suffix and has no request
            // method in this class.
            ProtoBufController.Instance.RegisterProtocol(0x40088, typeof(com.weldanix.corgi.protocol.AddAchievement));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40088, addAchievementHandler.OnAddAchievement);

            ProtoBufController.Instance.RegisterProtocol(0x4008A, typeof(com.weldanix.corgi.protocol.AddMoneyRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4008A, addMoneyHandler.OnAddMoney);
            
            ProtoBufController.Instance.RegisterProtocol(0x4008E, typeof(com.weldanix.corgi.protocol.ReportSendingMicroblogRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4008E, reportSendingMicroblogHandler.OnReportSendingMicroblog);

            ProtoBufController.Instance.RegisterProtocol(0x4008C, typeof(com.weldanix.corgi.protocol.ReportAddingQQFriendRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4008C, reportAddingQQFriendHandler.OnReportAddingQQFriend);

            ProtoBufController.Instance.RegisterProtocol(0x40090, typeof(com.weldanix.corgi.protocol.SendAPNTokenRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40090, sendAPNTokenHandler.OnSendAPNToken);
            
            ProtoBufController.Instance.RegisterProtocol(0x40092, typeof(com.weldanix.corgi.protocol.QueryInitDataRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40092, queryInitDataHandler.OnQueryInitData);

            ProtoBufController.Instance.RegisterProtocol(0x40094, typeof(com.weldanix.corgi.protocol.UpdateNameRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40094, updateNameHandler.OnUpdateName);

            ProtoBufController.Instance.RegisterProtocol(0x40095, typeof(com.weldanix.corgi.protocol.RefreshWeaponSkillRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40095, refreshWeaponSkillHandler.OnRefreshWeaponSkill);

            ProtoBufController.Instance.RegisterProtocol(0x40097, typeof(com.weldanix.corgi.protocol.SaveWeaponSkillRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40097, saveWeaponSkillHandler.OnSaveWeaponSkill);

            ProtoBufController.Instance.RegisterProtocol(0x40099, typeof(com.weldanix.corgi.protocol.SeekSaveHelpRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x40099, seekSaveHelpHandler.OnSeekSaveHelp);

            ProtoBufController.Instance.RegisterProtocol(0x4009B, typeof(com.weldanix.corgi.protocol.StealFollowerWorkIncomeRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x4009B, stealFollowerWorkIncomeHandler.OnStealFollowerWorkIncome);

            ProtoBufController.Instance.RegisterProtocol(0x400A0, typeof(com.weldanix.corgi.protocol.QueryFollowerWorkInfoRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400A0, queryFollowerWorkInfoHandler.OnQueryFollowerWorkInfo);

            ProtoBufController.Instance.RegisterProtocol(0x400A2, typeof(com.weldanix.corgi.protocol.ResetDungeonRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400A2, resetDungeonHandler.OnResetDungeon);

            ProtoBufController.Instance.RegisterProtocol(0x400A4, typeof(com.weldanix.corgi.protocol.ChatRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400A4, chatHandler.OnChat);

            // World chat, guild chat and system message IDs (0x400A5 to 0x400A7) use types without
            // a Res suffix. Their handlers have no request methods here, so they act only on
            // incoming messages.
            ProtoBufController.Instance.RegisterProtocol(0x400A5, typeof(com.weldanix.corgi.protocol.AddWorldChatMessage));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400A5, addWorldChatMessageHandler.OnAddWorldChatMessage);

            ProtoBufController.Instance.RegisterProtocol(0x400A6, typeof(com.weldanix.corgi.protocol.AddGuildChatMessage));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400A6, addGuildChatMessageHandler.OnAddGuildChatMessage);
            
            // Paired with the EnterWorldChatChannel request method; the guild channel counterpart
            // is 0x30006 further down.
            ProtoBufController.Instance.RegisterProtocol(0x30004, typeof(com.weldanix.corgi.protocol.EnterWorldChatChannelRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x30004, enterWorldChatChannelHandler.OnEnterWorldChatChannel);

            ProtoBufController.Instance.RegisterProtocol(0x400A7, typeof(com.weldanix.corgi.protocol.AddSystemMessage));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400A7, addSystemMessageHandler.OnAddSystemMessage);

            ProtoBufController.Instance.RegisterProtocol(0x400A9, typeof(com.weldanix.corgi.protocol.SellFacadeRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400A9, sellFacadeHandler.OnSellFacade);

            ProtoBufController.Instance.RegisterProtocol(0x50006, typeof(com.weldanix.corgi.protocol.QueryFacadeGoodsListRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x50006, queryFacadeGoodsListHandler.OnQueryFacadeGoodsList);
            
            ProtoBufController.Instance.RegisterProtocol(0x400AB, typeof(com.weldanix.corgi.protocol.SynchronizeMoneyRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400AB, synchronizeMoneyHandler.OnSynchronizeMoney);

            ProtoBufController.Instance.RegisterProtocol(0x400AD, typeof(com.weldanix.corgi.protocol.QueryTournamentRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400AD, queryTournamentHandler.OnQueryTournament);

            ProtoBufController.Instance.RegisterProtocol(0x400AF, typeof(com.weldanix.corgi.protocol.ApplyTournamentRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400AF, applyTournamentHandler.OnApplyTournament);

            ProtoBufController.Instance.RegisterProtocol(0x400B1, typeof(com.weldanix.corgi.protocol.GetTournamentWagerRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400B1, getTournamentWagerHandler.OnGetTournamentWager);
            
            ProtoBufController.Instance.RegisterProtocol(0x400B3, typeof(com.weldanix.corgi.protocol.CreateGuildRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400B3, createGuildHandler.OnCreateGuild);

            ProtoBufController.Instance.RegisterProtocol(0x400B5, typeof(com.weldanix.corgi.protocol.QueryGuildRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400B5, queryGuildHandler.OnQueryGuild);
            
            ProtoBufController.Instance.RegisterProtocol(0x400B7, typeof(com.weldanix.corgi.protocol.ApplyJoinGuildRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400B7, applyJoinGuildHandler.OnApplyJoinGuild);

            ProtoBufController.Instance.RegisterProtocol(0x400B9, typeof(com.weldanix.corgi.protocol.InviteJoinGuildRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400B9, inviteJoinGuildHandler.OnInviteJoinGuild);
            
            ProtoBufController.Instance.RegisterProtocol(0x400BB, typeof(com.weldanix.corgi.protocol.InitiativeQuitGuildRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400BB, initiativeQuitGuildHandler.OnInitiativeQuitGuild);

            ProtoBufController.Instance.RegisterProtocol(0x400BD, typeof(com.weldanix.corgi.protocol.PassiveQuitGuildRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400BD, passiveQuitGuildHandler.OnPassiveQuitGuild);
            
            ProtoBufController.Instance.RegisterProtocol(0x400BF, typeof(com.weldanix.corgi.protocol.AppointPostRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400BF, appointPostHandler.OnAppointPost);
            
            ProtoBufController.Instance.RegisterProtocol(0x400C1, typeof(com.weldanix.corgi.protocol.ConfirmJoinGuildRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400C1, confirmJoinGuildHandler.OnConfirmJoinGuild);

            ProtoBufController.Instance.RegisterProtocol(0x400C3, typeof(com.weldanix.corgi.protocol.ConfirmInviteJoinGuildRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400C3, confirmInviteJoinGuildHandler.OnConfirmInviteJoinGuild);
            
            ProtoBufController.Instance.RegisterProtocol(0x400C5, typeof(com.weldanix.corgi.protocol.EditGuildDeclarationRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400C5, editGuildDeclarationHandler.OnEditGuildDeclaration);

            ProtoBufController.Instance.RegisterProtocol(0x400C7, typeof(com.weldanix.corgi.protocol.DonateGuildItemRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400C7, donateGuildItemHandler.OnDonateGuildItem);

            // Registered here, away from where enterGuildChatChannelHandler's neighbours are
            // built; the order of registrations does not matter.
            ProtoBufController.Instance.RegisterProtocol(0x30006, typeof(com.weldanix.corgi.protocol.EnterGuildChatChannelRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x30006, enterGuildChatChannelHandler.OnEnterGuildChatChannel);

            ProtoBufController.Instance.RegisterProtocol(0x400C9, typeof(com.weldanix.corgi.protocol.GetGuildMonsterRewardRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400C9, getGuildMonsterRewardHandler.OnGetGuildMonsterReward);
            
            ProtoBufController.Instance.RegisterProtocol(0x400CB, typeof(com.weldanix.corgi.protocol.TrainPlayerPropertyRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400CB, trainPlayerPropertyHandler.OnTrainPlayerProperty);

            ProtoBufController.Instance.RegisterProtocol(0x400CD, typeof(com.weldanix.corgi.protocol.ChooseProficientRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400CD, chooseProficientHandler.OnChooseProficient);

            ProtoBufController.Instance.RegisterProtocol(0x400CF, typeof(com.weldanix.corgi.protocol.UpgradeEquipmentLevelRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400CF, upgradeEquipmentLevelHandler.OnUpgradeEquipmentLevel);

            ProtoBufController.Instance.RegisterProtocol(0x400D1, typeof(com.weldanix.corgi.protocol.UpgradeEquipmentQualityRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400D1, upgradeEquipmentQualityHandler.OnUpgradeEquipmentQuality);
            
            ProtoBufController.Instance.RegisterProtocol(0x400D3, typeof(com.weldanix.corgi.protocol.InheritEquipmentRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400D3, inheritEquipmentHandler.OnInheritEquipment);

            ProtoBufController.Instance.RegisterProtocol(0x400D5, typeof(com.weldanix.corgi.protocol.SellEquipmentRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400D5, sellEquipmentHandler.OnSellEquipment);

            ProtoBufController.Instance.RegisterProtocol(0x400D7, typeof(com.weldanix.corgi.protocol.SellConsumableRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400D7, sellConsumableHandler.OnSellConsumable);
            
            ProtoBufController.Instance.RegisterProtocol(0x400D9, typeof(com.weldanix.corgi.protocol.FillUpgradeEquipmentQualityMaterialRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400D9, fillUpgradeEquipmentQualityMaterialHandler.OnFillUpgradeEquipmentQualityMaterial);

            ProtoBufController.Instance.RegisterProtocol(0x400DB, typeof(com.weldanix.corgi.protocol.ExchangeGameMoneyRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400DB, exchangeGameMoneyHandler.OnExchangeGameMoney);

            ProtoBufController.Instance.RegisterProtocol(0x400DD, typeof(com.weldanix.corgi.protocol.OpenProtectFollowerRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400DD, openProtectFollowerHandler.OnOpenProtectFollower);
            
            ProtoBufController.Instance.RegisterProtocol(0x400DF, typeof(com.weldanix.corgi.protocol.UpdateDailyTaskRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400DF, updateDailyTaskHandler.OnUpdateDailyTask);

            ProtoBufController.Instance.RegisterProtocol(0x400E1, typeof(com.weldanix.corgi.protocol.BuyPointRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400E1, buyPointHandler.OnBuyPoint);
            
            ProtoBufController.Instance.RegisterProtocol(0x400E3, typeof(com.weldanix.corgi.protocol.GetDungeonOwnerMoneyRes));
            ProtoBufController.Instance.RegisterProtocolHandler(0x400E3, getDungeonOwnerMoneyHandler.OnGetDungeonOwnerMoney);

            ProtoBufController.Instance.RegisterProtocol(0x400E5, typeof(com.weldanix.corgi.protocol.QueryDungeonOwnerMoneyRes));
            // This is the last registration. A protocol ID not registered above has no type or
            // handler from this class, and how ProtoBufController treats such a message is decided
            // there.
            ProtoBufController.Instance.RegisterProtocolHandler(0x400E5, queryDungeonOwnerMoneyHandler.OnQueryDungeonOwnerMoney);
        }

        /// <summary>
        /// Must be called repeatedly by the owner. It pumps the connection, advances busy
        /// auth-server handlers, dispatches queued messages and raises a deferred disconnect
        /// notice, in that order. Each field is null-checked, so a call before Initialize or before
        /// ConnectIS does nothing.
        /// </summary>
        public void Update()
        {
            // Called in both polling and non-polling mode; what Update does in each mode is up to
            // the connection created with pollingMode in ConnectIS.
            if (connection != null)
                connection.Update();
            
            // Each of the three handlers is advanced only while its status shows its request in
            // flight. Once the status moves on, its Update stops being called until a new request
            // starts.
            if (queryManifestHandler != null && queryManifestHandler.Status == QueryManifestHandler.QueryManifestStatus.QueryManifest_status_querying)
            {
                queryManifestHandler.Update();
            }
            if (loginHandler != null && loginHandler.Status == LoginHandler.LoginStatus.login_status_loginning)
            {
                loginHandler.Update();
            }
            if (createAccountHandler != null && createAccountHandler.Status == CreateAccountHandler.CreateAccountStatus.create_account_status_creating)
            {
                createAccountHandler.Update();
            }

            // Drains the whole queue in one call. A message enqueued during SendUpstream on this
            // thread is also sent before the loop ends, because the count is checked again on each
            // pass.
            while (responses != null && responses.Count > 0)
            {
                Message message = responses.Dequeue();
                ProtoBufController.Instance.SendUpstream(message);
            }

            // Raised after queued messages are dispatched, so handlers see the messages already
            // waiting before the app hears of the drop.
            if (invokeOnISDisconnect)
            {
                if (onISDisconnected != null)
                {
                    // The flag is cleared before the delegate runs. A new drop flagged while the
                    // delegate runs is therefore kept and raised on the next Update.
                    invokeOnISDisconnect = false;
                    onISDisconnected();
                }
            }
        }

        private IPAddress GetIPV4Address(string hostname)
        {
            IPAddress[] ips = null;
            try
            {
                // This lookup blocks the calling thread until it succeeds or fails. Because
                // ConnectIS and the auth-server methods call it directly, their callers wait on
                // DNS.
                ips = Dns.GetHostAddresses(hostname);
            }
            catch (Exception e)
            {
                // Only the exception message is logged. The exception is swallowed, so callers see
                // null and cannot tell a failed lookup from a host with no IPv4 address.
                Logger.Error(e.Message);
                return null;
            }

            // An empty result is treated the same as a failed lookup.
            if (ips == null || ips.Length == 0)
            {
                return null;
            }

            IPAddress ipv4Address = null;

            foreach (IPAddress ip in ips)
            {
                // InterNetwork is the IPv4 family. The first IPv4 address in the order DNS
                // returned wins. A host with only IPv6 records leaves ipv4Address null, so that
                // host is rejected.
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    ipv4Address = ip;
                    break;
                }
            }

            return ipv4Address;
        }

        /// <summary>
        /// Returns true once Connect has been called on a new connection; the outcome arrives later
        /// through OnMyConnected. It returns false for any netType other than NETTYPE_TCP and when
        /// hostname has no IPv4 address. callback is stored in conntionISCallback and handed back
        /// through onISConnected and AuthToken.
        /// </summary>
        public bool ConnectIS(string hostname, int port, NetType netType, int callback)
        {
            // The old connection is dropped before netType is checked, so a call that returns
            // false still leaves no working connection. networkStatus is not set to DISCONNECTED
            // first. If the old connection raises OnDisconnected while still CONNECTED,
            // OnMyDisconnected will flag a disconnect notice.
            if (connection != null)
                connection.Disconnect();

            ProtocolType protocolType;
            if (netType == NetType.NETTYPE_TCP)
                protocolType = ProtocolType.Tcp;
            else
            {
                // The call fails without touching networkStatus or the stored host, so those keep
                // the values from the previous ConnectIS call.
                Logger.Error("ClientHelper only support TCP in the current implementation.");
                return false;
            }

            ISHostName = hostname;
            ISPort = port;
            ISNetType = netType;
            // Status, host and callback are recorded before the DNS lookup. When the lookup fails,
            // networkStatus stays CONNECTING while the old connection is already disconnected.
            networkStatus = NetStatus.NETSTATUS_CONNECTING;
            conntionISCallback = callback;

            // A hostname that resolves only to IPv6 addresses fails here even though it resolved.
            IPAddress ipAddress = GetIPV4Address(ISHostName);
            if (ipAddress == null)
                return false;
            connection = networkManager.CreateConnection(new IPEndPoint(IPAddress.Parse("0.0.0.0"), 0),
                                                         new IPEndPoint(ipAddress, port), protocolType, pollingMode, 0);
            // All three handlers are attached before Connect, so a result raised during Connect
            // itself still reaches OnMyConnected.
            connection.OnConnected = OnMyConnected;
            connection.OnDisconnected = OnMyDisconnected;
            connection.OnReceived = OnMyReceived;
            connection.Connect();
            return true;
        }


        /// <summary>
        /// Reuses the existing connection object, so it reconnects to the endpoint given when that
        /// connection was created. ISHostName and ISPort are not consulted. connection must not be
        /// null, which CheckConnect, the only caller here, ensures.
        /// </summary>
        private void ReConnectIS()
        {
            // Status is set to RECONNECTING before Disconnect. If the connection raises
            // OnDisconnected during Disconnect, OnMyDisconnected therefore sees a status other
            // than DISCONNECTED and flags a notice.
            networkStatus = NetStatus.NETSTATUS_RECONNECTING;
            isReconnecting = true;
            connection.Disconnect();
            connection.Connect();
        }


        /// <summary>
        /// Returns false, and does nothing, unless the status is CONNECTED and a connection exists.
        /// While CONNECTING or RECONNECTING it cannot cancel an attempt in progress.
        /// </summary>
        public bool DisconnectIS()
        {
            if (networkStatus != NetStatus.NETSTATUS_CONNECTED || connection == null)
                return false;
            // Status goes to DISCONNECTED before Disconnect. When OnMyDisconnected then runs for
            // this close, it sees DISCONNECTED and schedules no onISDisconnected notice, so a
            // requested close is silent.
            networkStatus = NetStatus.NETSTATUS_DISCONNECTED;
            connection.Disconnect();
            return true;
        }

        /// <summary>
        /// ConnectIS attaches this as the result callback for Connect. On success it gives the
        /// connection to the transmitter and starts authentication. On failure it retries the same
        /// connection, then reports to onISDisconnected for a reconnect or onISConnected for a
        /// first connect.
        /// </summary>
        private void OnMyConnected(IConnection connection, SocketError result)
        {
            if (result == SocketError.Success)
            {
                networkStatus = NetStatus.NETSTATUS_CONNECTED;
                // Resetting the count here gives the next failure on this session the full set of
                // retries.
                reconnectNum = 0;
                // Handlers send through the shared transmitter, so requests have no connection to
                // use until this assignment. It runs before AuthToken, and interfaceHandler was
                // built with this same transmitter.
                transmitter.Connection = connection;

                // A true result ends the method with no callback here; authentication finishes in
                // interfaceHandler.OnAuthTokeRes, registered for 0x30002. A false result is
                // reported at once: a reconnect is treated as a drop, a first connect as result
                // code 1.
                if (!interfaceHandler.AuthToken(accountID, token, conntionISCallback))
                {
                    if (isReconnecting)
                    {
                        // Cleared before the delegate runs, so a reconnect started from inside
                        // onISDisconnected starts with the flag set afresh by ReConnectIS.
                        isReconnecting = false;

                        if (onISDisconnected != null)
                            onISDisconnected();
                    }
                    else
                    {
                        // Code 1 is what this class reports when AuthToken returns false on a
                        // first connect.
                        if (onISConnected != null)
                            onISConnected(1, conntionISCallback);
                    }

                    return;
                }
            }
            else
            {
                // Retry trace: reconnectNum starts at 0, so the first failure retries with 1 and
                // the second with 2. On the third, 2 < 2 is false and it gives up: three attempts
                // in all, 200 ms apart.
                if (reconnectNum < 2)
                {
                    reconnectNum++;
                    // Thread.Sleep blocks whatever thread raised this callback for 200 ms on each
                    // retry.
                    Thread.Sleep(200);
                    // This connection is the parameter, which hides the field; it is the
                    // connection that reported the failure.
                    connection.Connect();
                    return;
                }

                // Reset so a later ConnectIS or reconnect starts with the full three attempts.
                networkStatus = NetStatus.NETSTATUS_DISCONNECTED;
                reconnectNum = 0;
                if (isReconnecting)
                {
                    isReconnecting = false;

                    // Unlike a drop seen by OnMyDisconnected, this notice is called directly and
                    // not deferred to Update, and it is lost if no delegate is assigned.
                    if (onISDisconnected != null)
                        onISDisconnected();
                }
                else
                {
                    // Code 6 is what this class reports when a first connect fails after all three
                    // attempts.
                    if (onISConnected != null)
                        onISConnected(6, conntionISCallback);
                }
            }
        }

        /// <summary>
        /// Deserializes one received frame into a protocol ID and object and passes it straight to
        /// ProtoBufController.SendUpstream. That call dispatches by ID to the handlers registered
        /// in Initialize. It runs inside the connection's callback and does not go through the
        /// responses queue.
        /// </summary>
        private void OnMyReceived(IConnection connection, byte[] buffer, int offset, int size)
        {
            int protocolID = 0;
            Object protocol = MySerializer.Deserialize(buffer, offset, size, ref protocolID);

            // A failed deserialize is logged but the message is still forwarded, with a null
            // Protocol. Its ProtocolID is whatever the serializer left in protocolID, which stays
            // 0 if it never assigned it. Handlers may therefore receive a null payload.
            if (protocol == null)
            {
                Logger.Error("Failed to deserialize protocol");
            }

            Message m = new Message();
            m.ProtocolID = protocolID;
            m.Protocol = protocol;

            ProtoBufController.Instance.SendUpstream(m);
        }

        /// <summary>
        /// Only records the drop; Update raises the notice. A close started by DisconnectIS has
        /// already set DISCONNECTED, so it is not flagged. A repeat report for a drop already
        /// recorded finds DISCONNECTED and is not flagged again.
        /// </summary>
        private void OnMyDisconnected(IConnection connection, SocketError error)
        {
            if (networkStatus != NetStatus.NETSTATUS_DISCONNECTED)
            {
                invokeOnISDisconnect = true;
            }

            networkStatus = NetStatus.NETSTATUS_DISCONNECTED;
        }

        #endregion

        /// <summary>
        /// Runs before some request methods. It starts a reconnect when the status is DISCONNECTED
        /// or the socket reports it is not connected. The request is then sent right away, without
        /// waiting for the reconnect to finish. Before ConnectIS has created a connection there is
        /// nothing to reconnect, and the request's send fails.
        /// </summary>
        void CheckConnect()
        {
            // The connection is restarted whenever the socket reports not connected, even if the
            // status is CONNECTING or RECONNECTING. If connection.Connected is false while an
            // attempt is still running, that attempt is restarted.
            if (connection != null && (networkStatus == NetStatus.NETSTATUS_DISCONNECTED || !connection.Connected))
                ReConnectIS();
        }

        #region Work Handler

        /// <summary>
        /// Talks to the auth server, not the game server connection. It resolves authServerHostName
        /// itself and returns false only when that host has no IPv4 address. Otherwise it returns
        /// true whatever the handler does, and Update keeps advancing the handler while its status
        /// is querying.
        /// </summary>
        public bool QueryManifest(string authServerHostName, int port, int resourceVersion, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int channelID, int callback)
        {
            IPAddress ipAddress = GetIPV4Address(authServerHostName);
            if (ipAddress == null)
                return false;
            queryManifestHandler.QueryManifest(new IPEndPoint(ipAddress, port), NetType.NETTYPE_TCP, resourceVersion,
                                               version, udid, gameInstanceUDID, deviceType,osVersion,device, channelID,callback);
            return true;
        }

        /// <summary>
        /// A new random GUID string is made on every call and sent to the handler with the
        /// credentials. As with QueryManifest, true only means the host resolved and the handler
        /// was started. Progress then comes from Update while the login status is loginning.
        /// </summary>
        public bool Login(string authServerHostName, int port, string accountName, string password, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int callback)
        {
            string GUID = Guid.NewGuid().ToString();
            
            IPAddress ipAddress = GetIPV4Address(authServerHostName);
            if (ipAddress == null)
                return false;

            loginHandler.Login(new IPEndPoint(ipAddress, port), NetType.NETTYPE_TCP, accountName,
                               password, version, GUID, udid, gameInstanceUDID, deviceType, osVersion, device, callback);
            return true;
        }

        /// <summary>
        /// Same flow as Login. The QQ fields, including the sigKey bytes and the qqPriviledge list,
        /// go to loginHandler.QQLogin unchanged, with a fresh GUID for each call.
        /// </summary>
        public bool QQLogin(string authServerHostName, int port, long qq, byte[] sigKey, int sex, int age, int fadeID, string nickName, string displayName, List<int> qqPriviledge, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int callback)
        {
            string GUID = Guid.NewGuid().ToString();

            IPAddress ipAddress = GetIPV4Address(authServerHostName);
            if (ipAddress == null)
                return false;

            loginHandler.QQLogin(new IPEndPoint(ipAddress, port), NetType.NETTYPE_TCP, qq, sigKey, sex, age, fadeID, nickName, displayName, qqPriviledge, version, GUID, udid, gameInstanceUDID, deviceType, osVersion, device, callback);
            return true;
        }
		
		// Facebook Account Support
		public bool FacebookLogin(string authServerHostName, int port, long id, string token, int version, string udid, string gameInstanceUDID, string deviceType, string osVersion, int device, int callback)
        {
            // FacebookLogin follows Login. Its token parameter hides the token field, so what is
            // sent is the caller's argument, not the value set through the Token property.
            string GUID = Guid.NewGuid().ToString();

            IPAddress ipAddress = GetIPV4Address(authServerHostName);
            if (ipAddress == null)
                return false;

            loginHandler.FacebookLogin(new IPEndPoint(ipAddress, port), NetType.NETTYPE_TCP, id, token, version, GUID, udid, gameInstanceUDID, deviceType, osVersion, device, callback);
            return true;
        }
        /// <summary>
        /// The name is spelled as declared, so callers must match that spelling. Two empty strings
        /// fill handler arguments this method does not take. After that, Update drives
        /// createAccountHandler while its status is creating.
        /// </summary>
        public bool CreatAccount(string authServerHostName, int port, string accountName, string udid, string gameInstanceUDID, int device, int callback)
        {
            IPAddress ipAddress = GetIPV4Address(authServerHostName);
            if (ipAddress == null)
                return false;
            createAccountHandler.CreateAccount(new IPEndPoint(ipAddress, port), NetType.NETTYPE_TCP, accountName,
                                               string.Empty, string.Empty, udid, gameInstanceUDID, device, callback);
            return true;
        }

        /// <summary>
        /// Sends the accountID field, set through AccountID and 0 if never set, through
        /// queryPlayerDataHandler. Messages for it route by 0x40008 to OnQueryPlayerDataRes.
        /// </summary>
        public bool QueryMyData(int callback)
        {
            // CheckConnect may start a reconnect, but the send below runs at once, before that
            // reconnect can finish. A request made on a dead connection therefore depends on the
            // handler and transmitter, not on the reconnect.
            CheckConnect();
            return queryPlayerDataHandler.QueryPlayerData(accountID, callback);
        }

        /// <summary>
        /// Goes to queryAvatarDataHandler, not queryPlayerDataHandler. Its OnQueryAvatarDataRes is
        /// registered for 0x4000B.
        /// </summary>
        public bool QueryPlayerData(int avatarID, int combatType, int callback)
        {
            CheckConnect();
            return queryAvatarDataHandler.QueryAvatarData(avatarID, combatType, callback);
        }

        /// <summary>
        /// Passes id unchanged and returns the handler's result.
        /// queryOpponentsHandler.OnQueryOpponentsRes is registered for 0x4000D.
        /// </summary>
        public bool QueryOpponents(int id, int callback)
        {
            CheckConnect();
            return queryOpponentsHandler.QueryOpponents(id, callback);
        }

        /// <summary>
        /// All four IDs and combatType go through unchecked. combatHandler.OnCombatRes is
        /// registered for 0x60002.
        /// </summary>
        public bool Combat(int id, int opponentID, int combatType, int dungeonMasterID, int callback)
        {
            CheckConnect();
            return combatHandler.Combat(id, opponentID, combatType, dungeonMasterID, callback);
        }

        /// <summary>
        /// Passes the Guid unchanged; queryCombatRecordHandler.OnQueryCombatRecordRes is registered
        /// for 0x4000F.
        /// </summary>
        public bool QueryCombatRecord(Guid combatGuid, int callback)
        {
            CheckConnect();
            return queryCombatRecordHandler.QueryCombatRecord(combatGuid, callback);
        }

        /// <summary>
        /// Both facade lists are passed by reference as given.
        /// createAvatarHandler.OnCreateAvatarRes is registered for 0x40011.
        /// </summary>
        public bool CreateAvatar(string avatarName, int avatarResID, List<int> facades, List<int> additionalFacadeList, int callback)
        {
            CheckConnect();
            return createAvatarHandler.CreateAvatar(avatarName, avatarResID, facades, additionalFacadeList, callback);
        }

        /// <summary>
        /// equipWeaponHandler.OnEquipWeapon is registered for 0x40017. Like the methods above, this
        /// one calls CheckConnect first.
        /// </summary>
        public bool EquipWeapon(Guid newWeaponGuid, int callback)
        {
            CheckConnect();
            return equipWeaponHandler.EquipWeapon(newWeaponGuid, callback);
        }

        /// <summary>
        /// This is the last request method that calls CheckConnect.
        /// addCombatBonusHandler.OnAddCombatBonus is registered for 0x40019.
        /// </summary>
        public bool AddCombatBonus(int bonus, int skillStone, int callback)
        {
            CheckConnect();
            return addCombatBonusHandler.AddCombatBonus(bonus, skillStone, callback);
        }

        /// <summary>
        /// From here on, request methods call their handler without CheckConnect, so a dropped
        /// connection is not restarted before these sends. raffleWeaponHandler.OnRaffleWeapon is
        /// registered for 0x4001B.
        /// </summary>
        public bool RaffleWeapon(int id, int raffleType, int level, int callback)
        {
            return raffleWeaponHandler.RaffleWeapon(id, raffleType, level, callback);
        }

        /// <summary>
        /// Returns the handler's result unchanged. replaceWeaponHandler.OnReplaceWeapon is
        /// registered for 0x4001D.
        /// </summary>
        public bool ReplaceWeapon(Guid oldWeaponGuid, Guid newWeaponGuid, int callback)
        {
            return replaceWeaponHandler.ReplaceWeapon(oldWeaponGuid, newWeaponGuid, callback);
        }

        /// <summary>
        /// Returns the handler's result unchanged. unequipWeaponHandler.OnUnequipWeapon is
        /// registered for 0x4001F.
        /// </summary>
        public bool UnequipWeapon(Guid weaponGuid, int callback)
        {
            return unequipWeaponHandler.UnequipWeapon(weaponGuid, callback);
        }

        /// <summary>
        /// luckyStoneID and randomBufferIndex go through unchecked. fuseWeaponHandler.OnFuseWeapon
        /// is registered for 0x40024.
        /// </summary>
        public bool FuseWeapon(Guid baseWeapon, Guid fusionWeapon,int luckyStoneID,int randomBufferIndex, int callback)
        {
            return fuseWeaponHandler.FuseWeapon(baseWeapon, fusionWeapon, luckyStoneID,randomBufferIndex,callback);
        }

        /// <summary>
        /// queryGoodsListHandler.OnQueryGoodsList is registered for 0x50002.
        /// </summary>
        public bool QueryGoodsList(int callback)
        {
            return queryGoodsListHandler.QueryGoodsList(callback);
        }

        /// <summary>
        /// count and price are passed as given; this method neither checks them nor computes a
        /// total. buyGoodsHandler.OnBuyGoods is registered for 0x40039.
        /// </summary>
        public bool BuyGoods(int goodsID, int count, int price, int callback)
        {
            return buyGoodsHandler.BuyGoods(goodsID, count, price, callback);
        }

        /// <summary>
        /// The facade list is passed as given. changeFacadeHandler.OnChangeFacade is registered for
        /// 0x4003D.
        /// </summary>
        public bool ChangeFacade(List<int> facadeID, int callback)
        {
            return changeFacadeHandler.ChangeFacade(facadeID, callback);
        }

        /// <summary>
        /// useConsumableHandler.OnUseConsumable is registered for 0x4003B.
        /// </summary>
        public bool UseConsumable(int consumableID, int callback)
        {
            return useConsumableHandler.UseConsumable(consumableID, callback);
        }

        /// <summary>
        /// setEmailHandler.OnSetEmail is registered for 0x40027.
        /// </summary>
        public bool SetEmail(string email, int callback)
        {
            return setEmailHandler.SetEmail(email, callback);
        }

        /// <summary>
        /// The new password is passed in plain form to the handler.
        /// updatePasswordHandler.OnUpdatePassword is registered for 0x40029.
        /// </summary>
        public bool UpdatePassword(string newPassword, int callback)
        {
            return updatePasswordHandler.UpdatePassword(newPassword, callback);
        }

        /// <summary>
        /// The friend is given by name, not by ID. addFriendHandler.OnAddFriend is registered for
        /// 0x4002B.
        /// </summary>
        public bool AddFriend(string name, int callback)
        {
            return addFriendHandler.AddFriend(name, callback);
        }

        /// <summary>
        /// queryFriendListHandler.OnQueryFriendList is registered for 0x4002D.
        /// </summary>
        public bool QueryFriendList(int type, int callback)
        {
            return queryFriendListHandler.QueryFriendList(type, callback);
        }

        /// <summary>
        /// setReferrerCodeHandler.OnSetReferrerCode is registered for 0x40037.
        /// </summary>
        public bool SetReferrerCode(string referrerCode, int callback)
        {
            return setReferrerCodeHandler.SetReferrerCode(referrerCode, callback);
        }

        /// <summary>
        /// The friend is given by account ID here, unlike AddFriend.
        /// removeFriendHandler.OnRemoveFriend is registered for 0x40035.
        /// </summary>
        public bool RemoveFriend(int friendAccountID, int callback)
        {
            return removeFriendHandler.RemoveFriend(friendAccountID, callback);
        }

        /// <summary>
        /// timeDuration is a long passed unchanged. recruitFollowerHandler.OnRecruitFollower is
        /// registered for 0x4003F.
        /// </summary>
        public bool RecruitFollower(Guid guid, int opponentAccountID, int followerAccountID, long timeDuration, int callback)
        {
            return recruitFollowerHandler.RecruitFollower(guid, opponentAccountID, followerAccountID, timeDuration, callback);
        }
        
        /// <summary>
        /// queryCombatMessageListHandler.OnQueryCombatMessageList is registered for 0x40021.
        /// </summary>
        public bool QueryCombatMessageList(int callback)
        {
            return queryCombatMessageListHandler.QueryCombatMessageList(callback);
        }

        /// <summary>
        /// addSkillHandler.OnAddSkill is registered for 0x4004B.
        /// </summary>
        public bool AddSkill(Guid weapon, int skillStoneID, int callback)
        {
            return addSkillHandler.AddSkill(weapon, skillStoneID, callback);
        }

        /// <summary>
        /// removeSkillHandler.OnRemoveSkill is registered for 0x4004D.
        /// </summary>
        public bool RemoveSkill(Guid weapon, int skillID, int callback)
        {
            return removeSkillHandler.RemoveSkill(weapon, skillID, callback);
        }

        /// <summary>
        /// upgradeSkillHandler.OnUpgradeSkill is registered for 0x4004F.
        /// </summary>
        public bool UpgradeSkill(int skillID, bool isVipLevelUp, int callback)
        {
            return upgradeSkillHandler.UpgradeSkill(skillID, isVipLevelUp, callback);
        }

        /// <summary>
        /// queryQuestHandler.OnQueryQuest is registered for 0x40047.
        /// </summary>
        public bool QueryQuest(int callback)
        {
            return queryQuestHandler.QueryQuest(callback);
        }

        /// <summary>
        /// The quest progress values are supplied by the caller and passed through unchecked.
        /// doQuestHandler.OnDoQuest is registered for 0x40049.
        /// </summary>
        public bool DoQuest(int questID, long questPointTime, int remainingQuestPoint, int totalProgress, int callback)
        {
            return doQuestHandler.DoQuest(questID, questPointTime, remainingQuestPoint, totalProgress, callback);
        }

        /// <summary>
        /// The receipt bytes go to the handler as given. applePurchaseHandler.OnApplePurchase is
        /// registered for 0x40053.
        /// </summary>
        public bool ApplePurchase(byte[] receipt, int callback)
        {
            return applePurchaseHandler.ApplePurchase(receipt, callback);
        }

        /// <summary>
        /// applePurchaseTestHandler.OnApplePurchaseTest is registered for 0x40051, using the same
        /// message type as ApplePurchase.
        /// </summary>
        public bool ApplePurchaseTest(int commodityID, int commodityCount, int callback)
        {
            return applePurchaseTestHandler.ApplePurchaseTest(commodityID, commodityCount, callback);
        }

        /// <summary>
        /// sharpenWeaponHandler.OnSharpenWeapon is registered for 0x40055 with the PolishWeaponRes
        /// type.
        /// </summary>
        public bool SharpenWeapon(Guid weapon, int sharpenStoneID, long sharpenStoneTime, int callback)
        {
            return sharpenWeaponHandler.SharpenWeapon(weapon, sharpenStoneID, sharpenStoneTime, callback);
        }
       
        /// <summary>
        /// queryAnnouncementListHandler.OnQueryAnnouncementList is registered for 0x40087.
        /// </summary>
        public bool QueryAnnouncementList(int callback)
        {
            return queryAnnouncementListHandler.QueryAnnouncementList(callback);
        }

        /// <summary>
        /// queryWeaponCategoryListHandler.OnQueryWeaponCategoryList is registered for 0x40057.
        /// </summary>
        public bool QueryWeaponCategoryList(int callback)
        {
            return queryWeaponCategoryListHandler.QueryWeaponCategoryList(callback);
        }
        
        /// <summary>
        /// queryRankListHandler.OnQueryRankList is registered for 0x40059.
        /// </summary>
        public bool QueryRankList(int type, int callback)
        {
            return queryRankListHandler.QueryRankList(type, callback);
        }

        /// <summary>
        /// The token parameter hides the token field, so the session token set through Token is not
        /// what this sends. updateFacebookInfoHandler.OnUpdateFacebookInfo is registered for
        /// 0x4005B.
        /// </summary>
        public bool UpdateFacebookInfo(long id, string token, int callback)
        {
            return updateFacebookInfoHandler.UpdateFacebookInfo(id, token, callback);
        }

        /// <summary>
        /// updateFacebookFriendsHandler.OnUpdateFacebookFriends is registered for 0x4005D.
        /// </summary>
        public bool UpdateFacebookFriends(List<long> friendsFacebookUID ,int callback)
        {
            return updateFacebookFriendsHandler.UpdateFacebookFriends(friendsFacebookUID, callback);
        }

        /// <summary>
        /// addCombatMessageContentHandler.OnAddCombatMessageContent is registered for 0x4005F.
        /// </summary>
        public bool AddCombatMessageContent(Guid guid, string content, int callback)
        {
            return addCombatMessageContentHandler.AddCombatMessageContent(guid, content, callback);
        }

        /// <summary>
        /// updateChallengeMessageHandler.OnUpdateChallengeMessage is registered for 0x40061.
        /// </summary>
        public bool UpdateChallengeMessage(string message, int callback)
        {
            return updateChallengeMessageHandler.UpdateChallengeMessage(message, callback);
        }

        /// <summary>
        /// Goes through queryStoryQuestListHandler, whose OnQueryStoryQuest is registered for
        /// 0x40063.
        /// </summary>
        public bool QueryStoryQuest(int callback)
        {
            return queryStoryQuestListHandler.QueryStoryQuest(callback);
        }

        /// <summary>
        /// finishStoryQuestHandler.OnFinishStoryQuest is registered for 0x40065.
        /// </summary>
        public bool FinishStoryQuest(int questID, Guid weaponGuid, int callback)
        {
            return finishStoryQuestHandler.FinishStoryQuest(questID, weaponGuid, callback);
        }

        /// <summary>
        /// updateQuestNewFlagHandler.OnUpdateQuestNewFlag is registered for 0x40069.
        /// </summary>
        public bool UpdateQuestNewFlag(int questID, int callback)
        {
            return updateQuestNewFlagHandler.UpdateQuestNewFlag(questID, callback);
        }

        /// <summary>
        /// addFollowerSlotHandler.OnAddFollowerSlot is registered for 0x4006B.
        /// </summary>
        public bool AddFollowerSlot(int callback)
        {
            return addFollowerSlotHandler.AddFollowerSlot(callback);
        }

        /// <summary>
        /// removeFollowerHandler.OnRemoveFollower is registered for 0x4006D.
        /// </summary>
        public bool RemoveFollower(int followerAccountID, int callback)
        {
            return removeFollowerHandler.RemoveFollower(followerAccountID, callback);
        }

        /// <summary>
        /// Here callback comes before income, both in this signature and in the handler call, while
        /// the other request methods end with callback. endFollowerWorkHandler.OnEndFollowerWork is
        /// registered for 0x40075.
        /// </summary>
        public bool EndFollowerWork(int workID, bool accelerated, int callback, int income)
        {
            return endFollowerWorkHandler.EndFollowerWork(workID, accelerated, callback, income);
        }

        /// <summary>
        /// queryHelpQuestListHandler.OnQueryHelpQuestList is registered for 0x4007F.
        /// </summary>
        public bool QueryHelpQuestList(int callback)
        {
            return queryHelpQuestListHandler.QueryHelpQuestList(callback);
        }

        /// <summary>
        /// queryAvatarStatisticsHandler.OnQueryAvatarStatistics is registered for 0x40083.
        /// </summary>
        public bool QueryAvatarStatistics(int callback)
        {
            return queryAvatarStatisticsHandler.QueryAvatarStatistics(callback);
        }

        /// <summary>
        /// The list is passed by reference as given.
        /// updateAvatarStatisticsHandler.OnUpdateAvatarStatistics is registered for 0x40085.
        /// </summary>
        public bool UpdateAvatarStatistics(List<AvatarStatistics> avatarStatisticsList, int callback)
        {
            return updateAvatarStatisticsHandler.UpdateAvatarStatistics(avatarStatisticsList, callback);
        }

        /// <summary>
        /// percentage and finished go through unchecked. updateHelpQuestHandler.OnUpdateHelpQuest
        /// is registered for 0x40081.
        /// </summary>
        public bool UpdateHelpQuest(int questID, int percentage,bool finished ,int callback)
        {
            return updateHelpQuestHandler.UpdateHelpQuest(questID, percentage, finished, callback);
        }

        /// <summary>
        /// reportSendingMicroblogHandler.OnReportSendingMicroblog is registered for 0x4008E.
        /// </summary>
        public bool ReportSendingMicroblog(int callback)
        {
            return reportSendingMicroblogHandler.ReportSendingMicroblog(callback);
        }

        /// <summary>
        /// reportAddingQQFriendHandler.OnReportAddingQQFriend is registered for 0x4008C.
        /// </summary>
        public bool ReportAddingQQFriend(int friendCount, int callback)
        {
            return reportAddingQQFriendHandler.ReportAddingQQFriend(friendCount, callback);
        }

        /// <summary>
        /// The byte[] token parameter hides the string token field, so the session token is not
        /// involved. sendAPNTokenHandler.OnSendAPNToken is registered for 0x40090.
        /// </summary>
        public bool SendAPNToken(byte[] token, int callback)
        {
            return sendAPNTokenHandler.SendAPNToken(token, callback);
        }

        /// <summary>
        /// queryInitDataHandler.OnQueryInitData is registered for 0x40092.
        /// </summary>
        public bool QueryInitData(int callback)
        {
            return queryInitDataHandler.QueryInitData(callback);
        }

        /// <summary>
        /// updateNameHandler.OnUpdateName is registered for 0x40094.
        /// </summary>
        public bool UpdateName(string newName, int callback)
        {
            return updateNameHandler.UpdateName(newName, callback);
        }

        /// <summary>
        /// currencyType and lockedNumber go through unchecked.
        /// refreshWeaponSkillHandler.OnRefreshWeaponSkill is registered for 0x40095.
        /// </summary>
        public bool RefreshWeaponSkill(int currencyType, Guid weaponGuid, int lockedNumber, int callback)
        {
            return refreshWeaponSkillHandler.RefreshWeaponSkill(currencyType, weaponGuid, lockedNumber, callback);
        }

        /// <summary>
        /// saveWeaponSkillHandler.OnSaveWeaponSkill is registered for 0x40097.
        /// </summary>
        public bool SaveWeaponSkill(Guid weaponGuid, List<int> skillIDs, int callback)
        {
            return saveWeaponSkillHandler.SaveWeaponSkill(weaponGuid, skillIDs, callback);
        }

        /// <summary>
        /// The accountID parameter hides the field, so the account named here is the caller's
        /// argument, not the logged-in account.
        /// stealFollowerWorkIncomeHandler.OnStealFollowerWorkIncome is registered for 0x4009B.
        /// </summary>
        public bool StealFollowerWorkIncome(int accountID, int workID, int callback)
        {
            return stealFollowerWorkIncomeHandler.StealFollowerWorkIncome(accountID, workID, callback);
        }

        /// <summary>
        /// As in StealFollowerWorkIncome, the accountID parameter hides the field.
        /// queryFollowerWorkInfoHandler.OnQueryFollowerWorkInfo is registered for 0x400A0.
        /// </summary>
        public bool QueryFollowerWorkInfo(int accountID, int callback)
        {
            return queryFollowerWorkInfoHandler.QueryFollowerWorkInfo(accountID, callback);
        }

        /// <summary>
        /// resetDungeonHandler.OnResetDungeon is registered for 0x400A2.
        /// </summary>
        public bool ResetDungeon(int dungeonID, int resetType, int callback)
        {
            return resetDungeonHandler.ResetDungeon(dungeonID, resetType, callback);
        }

        /// <summary>
        /// The accountID parameter hides the field, so the caller picks the account.
        /// chatHandler.OnChat is registered for 0x400A4.
        /// </summary>
        public bool Chat(int accountID, string content, int chatType, int callback)
        {
            return chatHandler.Chat(accountID, content, chatType, callback);
        }

        /// <summary>
        /// entered is passed as given to join or leave.
        /// enterWorldChatChannelHandler.OnEnterWorldChatChannel is registered for 0x30004.
        /// </summary>
        public bool EnterWorldChatChannel(bool entered, int callback)
        {
            return enterWorldChatChannelHandler.EnterWorldChatChannel(entered, callback);
        }

        /// <summary>
        /// sellFacadeHandler.OnSellFacade is registered for 0x400A9.
        /// </summary>
        public bool SellFacade(int facadeID, int callback)
        {
            return sellFacadeHandler.SellFacade(facadeID, callback);
        }

        /// <summary>
        /// queryFacadeGoodsListHandler.OnQueryFacadeGoodsList is registered for 0x50006.
        /// </summary>
        public bool QueryFacadeGoodsList(int avatarLevel, List<int> facadeIDList, int callback)
        {
            return queryFacadeGoodsListHandler.QueryFacadeGoodsList(avatarLevel, facadeIDList, callback);
        }

        /// <summary>
        /// synchronizeMoneyHandler.OnSynchronizeMoney is registered for 0x400AB.
        /// </summary>
        public bool SynchronizeMoney(int callback)
        {
            return synchronizeMoneyHandler.SynchronizeMoney(callback);
        }

        /// <summary>
        /// queryTournamentHandler.OnQueryTournament is registered for 0x400AD.
        /// </summary>
        public bool QueryTournament(int tournamentID, int callback)
        {
            return queryTournamentHandler.QueryTournament(tournamentID, callback);
        }

        /// <summary>
        /// Both wager amounts and buffOpen go through unchecked.
        /// applyTournamentHandler.OnApplyTournament is registered for 0x400AF.
        /// </summary>
        public bool ApplyTournament(int levelID, int gameMoneyWager, int realMoneyWager, bool buffOpen, int callback)
        {
            return applyTournamentHandler.ApplyTournament(levelID, gameMoneyWager, realMoneyWager, buffOpen, callback);
        }

        /// <summary>
        /// getTournamentWagerHandler.OnGetTournamentWager is registered for 0x400B1.
        /// </summary>
        public bool GetTournamentWager(int callback)
        {
            return getTournamentWagerHandler.GetTournamentWager(callback);
        }

        /// <summary>
        /// createGuildHandler.OnCreateGuild is registered for 0x400B3.
        /// </summary>
        public bool CreateGuild(string name, int callback)
        {
            return createGuildHandler.CreateGuild(name, callback);
        }

        /// <summary>
        /// The guild is looked up by name. queryGuildHandler.OnQueryGuild is registered for
        /// 0x400B5.
        /// </summary>
        public bool QueryGuild(string name, int callback)
        {
            return queryGuildHandler.QueryGuild(name, callback);
        }

        /// <summary>
        /// applyJoinGuildHandler.OnApplyJoinGuild is registered for 0x400B7.
        /// </summary>
        public bool ApplyJoinGuild(int guildID, int callback)
        {
            return applyJoinGuildHandler.ApplyJoinGuild(guildID, callback);
        }

        /// <summary>
        /// inviteJoinGuildHandler.OnInviteJoinGuild is registered for 0x400B9.
        /// </summary>
        public bool InviteJoinGuild(int avatarID, int callback)
        {
            return inviteJoinGuildHandler.InviteJoinGuild(avatarID, callback);
        }

        /// <summary>
        /// initiativeQuitGuildHandler.OnInitiativeQuitGuild is registered for 0x400BB.
        /// </summary>
        public bool InitiativeQuitGuild(int callback)
        {
            return initiativeQuitGuildHandler.InitiativeQuitGuild(callback);
        }

        /// <summary>
        /// passiveQuitGuildHandler.OnPassiveQuitGuild is registered for 0x400BD.
        /// </summary>
        public bool PassiveQuitGuild(int avatarID, int callback)
        {
            return passiveQuitGuildHandler.PassiveQuitGuild(avatarID, callback);
        }

        /// <summary>
        /// appointPostHandler.OnAppointPost is registered for 0x400BF.
        /// </summary>
        public bool AppointPost(int avatarID, int authorityID, int callback)
        {
            return appointPostHandler.AppointPost(avatarID, authorityID, callback);
        }

        /// <summary>
        /// messageID is a long passed unchanged. confirmJoinGuildHandler.OnConfirmJoinGuild is
        /// registered for 0x400C1.
        /// </summary>
        public bool ConfirmJoinGuild(int avatarID, bool isConfirmed, long messageID, int callback)
        {
            return confirmJoinGuildHandler.ConfirmJoinGuild(avatarID, isConfirmed, messageID, callback);
        }

        /// <summary>
        /// confirmInviteJoinGuildHandler.OnConfirmInviteJoinGuild is registered for 0x400C3.
        /// </summary>
        public bool ConfirmInviteJoinGuild(int guildID, bool isConfirmed, long messageID, int avatarID, int callback)
        {
            return confirmInviteJoinGuildHandler.ConfirmInviteJoinGuild(guildID, isConfirmed, messageID, avatarID, callback);
        }

        /// <summary>
        /// editGuildDeclarationHandler.OnEditGuildDeclaration is registered for 0x400C5.
        /// </summary>
        public bool EditGuildDeclaration(string declaration, int callback)
        {
            return editGuildDeclarationHandler.EditGuildDeclaration(declaration, callback);
        }

        /// <summary>
        /// donateGuildItemHandler.OnDonateGuildItem is registered for 0x400C7.
        /// </summary>
        public bool DonateGuildItem(int itemID, int itemCount, int callback)
        {
            return donateGuildItemHandler.DonateGuildItem(itemID, itemCount, callback);
        }

        /// <summary>
        /// enterGuildChatChannelHandler.OnEnterGuildChatChannel is registered for 0x30006, beside
        /// the world channel's 0x30004.
        /// </summary>
        public bool EnterGuildChatChannel(bool entered, int guildID, int callback)
        {
            return enterGuildChatChannelHandler.EnterGuildChatChannel(entered, guildID, callback);
        }

        /// <summary>
        /// getGuildMonsterRewardHandler.OnGetGuildMonsterReward is registered for 0x400C9.
        /// </summary>
        public bool GetGuildMonsterReward(int callback)
        {
            return getGuildMonsterRewardHandler.GetGuildMonsterReward(callback);
        }

        /// <summary>
        /// The DeltaValue list is passed by reference as given.
        /// trainPlayerPropertyHandler.OnTrainPlayerProperty is registered for 0x400CB.
        /// </summary>
        public bool TrainPlayerProperty(int trainType, bool isSave, List<DeltaValue> deltaValues, int callback)
        {
            return trainPlayerPropertyHandler.TrainPlayerProperty(trainType, isSave, deltaValues, callback);
        }

        /// <summary>
        /// chooseProficientHandler.OnChooseProficient is registered for 0x400CD.
        /// </summary>
        public bool ChooseProficient(int proficientType, int callback)
        {
            return chooseProficientHandler.ChooseProficient(proficientType, callback);
        }

        /// <summary>
        /// upgradeEquipmentLevelHandler.OnUpgradeEquipmentLevel is registered for 0x400CF.
        /// </summary>
        public bool UpgradeEquipmentLevel(Guid guid, int callback)
        {
            return upgradeEquipmentLevelHandler.UpgradeEquipmentLevel(guid, callback);
        }

        /// <summary>
        /// upgradeEquipmentQualityHandler.OnUpgradeEquipmentQuality is registered for 0x400D1.
        /// </summary>
        public bool UpgradeEquipmentQuality(Guid guid, int callback)
        {
            return upgradeEquipmentQualityHandler.UpgradeEquipmentQuality(guid, callback);
        }

        /// <summary>
        /// The two Guids are passed in the order given; swapping them changes which item is which.
        /// inheritEquipmentHandler.OnInheritEquipment is registered for 0x400D3.
        /// </summary>
        public bool InheritEquipment(Guid inheritGuid, Guid beInheritGuid, int callback)
        {
            return inheritEquipmentHandler.InheritEquipment(inheritGuid, beInheritGuid, callback);
        }

        /// <summary>
        /// sellEquipmentHandler.OnSellEquipment is registered for 0x400D5.
        /// </summary>
        public bool SellEquipment(Guid guid, int callback)
        {
            return sellEquipmentHandler.SellEquipment(guid, callback);
        }

        /// <summary>
        /// sellConsumableHandler.OnSellConsumable is registered for 0x400D7.
        /// </summary>
        public bool SellConsumable(int consumableID, int callback)
        {
            return sellConsumableHandler.SellConsumable(consumableID, callback);
        }

        /// <summary>
        /// fillUpgradeEquipmentQualityMaterialHandler.OnFillUpgradeEquipmentQualityMaterial is
        /// registered for 0x400D9.
        /// </summary>
        public bool FillUpgradeEquipmentQualityMaterial(Guid guid, List<DeltaValue> materials, int callback)
        {
            return fillUpgradeEquipmentQualityMaterialHandler.FillUpgradeEquipmentQualityMaterial(guid, materials, callback);
        }

        /// <summary>
        /// exchangeGameMoneyHandler.OnExchangeGameMoney is registered for 0x400DB.
        /// </summary>
        public bool ExchangeGameMoney(int callback)
        {
            return exchangeGameMoneyHandler.ExchangeGameMoney(callback);
        }

        /// <summary>
        /// openProtectFollowerHandler.OnOpenProtectFollower is registered for 0x400DD.
        /// </summary>
        public bool OpenProtectFollower(int callback)
        {
            return openProtectFollowerHandler.OpenProtectFollower(callback);
        }
        
        /// <summary>
        /// updateDailyTaskHandler.OnUpdateDailyTask is registered for 0x400DF.
        /// </summary>
        public bool UpdateDailyTask(int step, int callback)
        {
            return updateDailyTaskHandler.UpdateDailyTask(step, callback);
        }

        /// <summary>
        /// buyPointHandler.OnBuyPoint is registered for 0x400E1.
        /// </summary>
        public bool BuyPoint(int pointType, int callback)
        {
            return buyPointHandler.BuyPoint(pointType, callback);
        }

        /// <summary>
        /// getDungeonOwnerMoneyHandler.OnGetDungeonOwnerMoney is registered for 0x400E3.
        /// </summary>
        public bool GetDungeonOwnerMoney(int callback)
        {
            return getDungeonOwnerMoneyHandler.GetDungeonOwnerMoney(callback);
        }

        /// <summary>
        /// This is the last request method, and like the others after AddCombatBonus it skips
        /// CheckConnect. queryDungeonOwnerMoneyHandler.OnQueryDungeonOwnerMoney is registered for
        /// 0x400E5.
        /// </summary>
        public bool QueryDungeonOwnerMoney(int callback)
        {
            return queryDungeonOwnerMoneyHandler.QueryDungeonOwnerMoney(callback);
        }

        #endregion
    }

}
