// Stand-in for the game's auth and interface servers: answers each request from the accounts and players it keeps in memory and the shipped configs.
using System;
using System.Collections.Generic;
using System.IO;
using ClientServerCommon;
using com.weldanix.corgi.protocol;
using static com.weldanix.corgi.protocol.Protocols;

namespace GameServer
{
	// Split by area: each GameService.<Area>.cs registers its area's requests in its Add<Area>Jobs (a later Add replaces an earlier one).
	public partial class GameService
	{
		public partial class Account
		{
			public int ID;
			public string Name, Password, Token;
			public PlayerData Player;
			public List<int> Friends = new List<int>();
		}

		// One per connection; an interface connection is bound to its account by AuthToken.
		public partial class Session
		{
			public string Host;
			public int Port;
			public Account Account;
		}

		class Entry
		{
			public Type RequestType;
			public int ReplyID;
			public Func<Session, object, object> Reply;
		}

		readonly Dictionary<int, Entry> entries = new Dictionary<int, Entry>();
		readonly Dictionary<string, Account> accountsByName = new Dictionary<string, Account>();
		readonly Dictionary<int, Account> accountsByID = new Dictionary<int, Account>();
		readonly string configUrl;
		readonly LevelConfig levelConfig;
		readonly GameConstantsConfig constants;
		readonly GoodsConfig goodsConfig;
		readonly AvatarIconConfig iconConfig;

		public GameService()
		{
			// The config folder is the bundle the client loads from the URL QueryManifest hands out.
			string folder = Path.Combine(UnityEngine.Resources.RootFolder, "text", "configs");
			configUrl = new Uri(folder).AbsoluteUri;
			ICfgParser parser = new CfgXmlParserFromAssetBundle(UnityEngine.AssetBundle.CreateFromFile(folder));
			ConfigDatabase.Initialize();
			ConfigDatabase.ConfigSetting setting = new ConfigDatabase.ConfigSetting(ConfigBase._LoadFlag.Server);
			setting.ClientConfig = "ClientConfig";
			ConfigDatabase.LoadClientConfig(parser, setting);
			levelConfig = Load<LevelConfig>(parser, "LevelConfig");
			constants = Load<GameConstantsConfig>(parser, "GameConstantConfig");
			goodsConfig = Load<GoodsConfig>(parser, "GoodsConfig");
			iconConfig = Load<AvatarIconConfig>(parser, "AvatarIconConfig");

			Add<QueryManifestReq, QueryManifestRes>(P_AUTH_QUERY_MANIFEST_REQ, P_AUTH_QUERY_MANIFEST_RES, QueryManifest);
			Add<CreateAccountReq, CreateAccountRes>(P_AUTH_CREATE_ACCOUNT_REQ, P_AUTH_CREATE_ACCOUNT_RES, CreateAccount);
			Add<LoginReq, LoginRes>(P_AUTH_CLIENT_LOGIN_REQ, P_AUTH_CLIENT_LOGIN_RES, Login);
			Add<AuthTokenReq, AuthTokenRes>(P_INTERFACE_AUTH_TOKEN_REQ, P_INTERFACE_AUTH_TOKEN_RES, AuthToken);
			Add<QueryPlayerInfoReq, QueryPlayerInfoRes>(P_GAME_QUERY_PLAYERINFO_REQ, P_GAME_QUERY_PLAYERINFO_RES, QueryMyData);
			Add<QueryAvatarInfoReq, QueryAvatarInfoRes>(P_GAME_QUERY_AVATARINFO_REQ, P_GAME_QUERY_AVATARINFO_RES, QueryPlayerData);
			Add<CreateAvatarReq, CreateAvatarRes>(P_GAME_CREATE_AVATAR_REQ, P_GAME_CREATE_AVATAR_RES, CreateAvatar);
			Add<QueryInitDataReq, QueryInitDataRes>(P_GAME_QUERY_INIT_DATA_REQ, P_GAME_QUERY_INIT_DATA_RES, QueryInitData);
			Add<QueryFriendListReq, QueryFriendListRes>(P_GAME_QUERY_FRIEND_LIST_REQ, P_GAME_QUERY_FRIEND_LIST_RES, QueryFriendList);
			Add<AddFriendReq, AddFriendRes>(P_GAME_ADD_FRIEND_REQ, P_GAME_ADD_FRIEND_RES, AddFriend);
			Add<RemoveFriendReq, RemoveFriendRes>(P_GAME_REMOVE_FRIEND_REQ, P_GAME_REMOVE_FRIEND_RES, RemoveFriend);
			Add<QueryGoodsListReq, QueryGoodsListRes>(P_TRADE_QUERY_GOODS_LIST_REQ, P_TRADE_QUERY_GOODS_LIST_RES, QueryGoodsList);
			Add<QueryOpponentsReq, QueryOpponentsRes>(P_GAME_QUERY_OPPONENTS_REQ, P_GAME_QUERY_OPPONENTS_RES, QueryOpponents);
			// Purchase verification: nothing is paid.
			Add<ApplePurchaseReq, ApplePurchaseRes>(P_GAME_APPLE_PURCHASE_REQ, P_GAME_APPLE_PURCHASE_RES, E_GAME_APPLE_PURCHASE_INVALID_RECEIPT);
			Add<ApplePurchaseReq, ApplePurchaseRes>(P_GAME_APPLE_PURCHASE_TEST_REQ, P_GAME_APPLE_PURCHASE_TEST_RES, E_GAME_APPLE_PURCHASE_TEST_FAILED);
			// Queries with nothing stored for them get the request's callback and the success code, an empty answer.
			Add<QueryAnnouncementListReq, QueryAnnouncementListRes>(P_GAME_QUERY_ANNOUNCEMENT_LIST_REQ, P_GAME_QUERY_ANNOUNCEMENT_LIST_RES, E_GAME_QUERY_ANNOUNCEMENT_LIST_SUCCESS);
			Add<QueryAvatarStatisticsReq, QueryAvatarStatisticsRes>(P_GAME_QUERY_AVATAR_STATISTICS_REQ, P_GAME_QUERY_AVATAR_STATISTICS_RES, E_GAME_QUERY_AVATAR_STATISTICS_SUCCESS);
			Add<QueryCombatMessageListReq, QueryCombatMessageListRes>(P_GAME_QUERY_COMBAT_MESSAGE_LIST_REQ, P_GAME_QUERY_COMBAT_MESSAGE_LIST_RES, E_GAME_QUERY_COMBAT_MESSAGE_LIST_SUCCESS);
			Add<QueryHelpQuestListReq, QueryHelpQuestListRes>(P_GAME_QUERY_HELP_QUEST_LIST_REQ, P_GAME_QUERY_HELP_QUEST_LIST_RES, E_GAME_QUERY_HELP_QUEST_LIST_SUCCESS);
			Add<QueryQuestReq, QueryQuestRes>(P_GAME_QUERY_QUEST_REQ, P_GAME_QUERY_QUEST_RES, E_GAME_QUERY_QUEST_SUCCESS);
			Add<QueryStoryQuestListReq, QueryStoryQuestListRes>(P_GAME_QUERY_STORY_QUEST_LIST_REQ, P_GAME_QUERY_STORY_QUEST_LIST_RES, E_GAME_QUERY_STORY_QUEST_SUCCESS);
			Add<QueryTournamentReq, QueryTournamentRes>(P_GAME_QUERY_TOURNAMENT_REQ, P_GAME_QUERY_TOURNAMENT_RES, E_GAME_QUERY_TOURNAMENT_SUCCESS);
			Add<QueryWeaponCategoryReq, QueryWeaponCategoryRes>(P_GAME_QUERY_WEAPON_CATEGORY_LIST_REQ, P_GAME_QUERY_WEAPON_CATEGORY_LIST_RES, E_GAME_QUERY_WEAPON_CATEGORY_LIST_SUCCESS);
			Add<SendAPNTokenReq, SendAPNTokenRes>(P_GAME_SEND_APNTOKEN_REQ, P_GAME_SEND_APNTOKEN_RES, E_GAME_SEND_APNTOKEN_SUCCESS);
			// What would change a player's money, items or standing needs a rule this stand-in does not keep: refused.
			Add<AddSkillReq, AddSkillRes>(P_GAME_ADD_SKILL_REQ, P_GAME_ADD_SKILL_RES, E_COMMON_UNKNOWN_ERROR);
			Add<ApplyTournamentReq, ApplyTournamentRes>(P_GAME_APPLY_TOURNAMENT_REQ, P_GAME_APPLY_TOURNAMENT_RES, E_COMMON_UNKNOWN_ERROR);
			Add<FuseWeaponReq, FuseWeaponRes>(P_GAME_FUSE_WEAPON_REQ, P_GAME_FUSE_WEAPON_RES, E_COMMON_UNKNOWN_ERROR);
			Add<GetTournamentWagerReq, GetTournamentWagerRes>(P_GAME_GET_TOURNAMENT_WAGER_REQ, P_GAME_GET_TOURNAMENT_WAGER_RES, E_COMMON_UNKNOWN_ERROR);
			Add<PolishWeaponReq, PolishWeaponRes>(P_GAME_POLISH_WEAPON_REQ, P_GAME_POLISH_WEAPON_RES, E_COMMON_UNKNOWN_ERROR);
			Add<RaffleWeaponReq, RaffleWeaponRes>(P_GAME_RAFFLE_WEAPON_REQ, P_GAME_RAFFLE_WEAPON_RES, E_COMMON_UNKNOWN_ERROR);
			Add<RemoveSkillReq, RemoveSkillRes>(P_GAME_REMOVE_SKILL_REQ, P_GAME_REMOVE_SKILL_RES, E_COMMON_UNKNOWN_ERROR);
			Add<ReplaceWeaponReq, ReplaceWeaponRes>(P_GAME_REPLACE_WEAPON_REQ, P_GAME_REPLACE_WEAPON_RES, E_COMMON_UNKNOWN_ERROR);
			Add<ReportAddingQQFriendReq, ReportAddingQQFriendRes>(P_GAME_REPORT_ADDING_QQ_FRIEND_REQ, P_GAME_REPORT_ADDING_QQ_FRIEND_RES, E_COMMON_UNKNOWN_ERROR);
			Add<ReportSendingMicroblogReq, ReportSendingMicroblogRes>(P_GAME_REPORT_SENDING_MICROBLOG_REQ, P_GAME_REPORT_SENDING_MICROBLOG_RES, E_COMMON_UNKNOWN_ERROR);
			Add<UpdateAvatarStatisticsReq, UpdateAvatarStatisticsRes>(P_GAME_UPDATE_AVATAR_STATISTICS_REQ, P_GAME_UPDATE_AVATAR_STATISTICS_RES, E_COMMON_UNKNOWN_ERROR);
			Add<UpdateDailyTaskReq, UpdateDailyTaskRes>(P_GAME_UPDATE_DAILY_TASK_REQ, P_GAME_UPDATE_DAILY_TASK_RES, E_COMMON_UNKNOWN_ERROR);
			Add<UpdateFacebookFriendsReq, UpdateFacebookFriendsRes>(P_GAME_UPDATE_FACEBOOK_FRIENDS_REQ, P_GAME_UPDATE_FACEBOOK_FRIENDS_RES, E_COMMON_UNKNOWN_ERROR);
			Add<UpdateFacebookInfoReq, UpdateFacebookInfoRes>(P_GAME_UPDATE_FACEBOOK_INFO_REQ, P_GAME_UPDATE_FACEBOOK_INFO_RES, E_COMMON_UNKNOWN_ERROR);

			AddPlayerJobs(parser);
			AddWeaponJobs(parser);
			AddShopJobs(parser);
			AddQuestJobs(parser);
			// After the areas that answer combat and the player's data: it adds followers to their replies.
			AddSocialJobs(parser);
			// Last: it adds to the combat and init data replies the others answer.
			AddChatGuildJobs(parser);
		}

		partial void AddPlayerJobs(ICfgParser parser);
		partial void AddWeaponJobs(ICfgParser parser);
		partial void AddShopJobs(ICfgParser parser);
		partial void AddSocialJobs(ICfgParser parser);
		partial void AddChatGuildJobs(ICfgParser parser);
		partial void AddQuestJobs(ICfgParser parser);

		static T Load<T>(ICfgParser parser, string name) where T : ConfigBase, new()
		{
			T config = new T();
			config.Load(parser.Load(name));
			return config;
		}

		void Add<TReq, TRes>(int requestID, int replyID, int result) where TRes : new()
		{
			Add<TReq, TRes>(requestID, replyID, (s, req, res) => result);
		}

		// fill writes the reply's data and gives its result; the request's callback is copied into the reply.
		void Add<TReq, TRes>(int requestID, int replyID, Func<Session, TReq, TRes, int> fill) where TRes : new()
		{
			bool open = (requestID & PROTOCOL_TYPE_ALL) == PROTOCOL_TYPE_AUTH || requestID == P_INTERFACE_AUTH_TOKEN_REQ;
			entries[requestID] = new Entry { RequestType = typeof(TReq), ReplyID = replyID, Reply = (s, req) =>
			{
				TRes res = new TRes();
				int result = open || s.Account != null ? fill(s, (TReq)req, res) : E_COMMON_UNKNOWN_ERROR;
				typeof(TRes).GetProperty("result").SetValue(res, result);
				typeof(TRes).GetProperty("callback").SetValue(res, typeof(TReq).GetProperty("callback").GetValue(req));
				return res;
			} };
		}

		public Type RequestType(int requestID)
		{
			Entry e;
			return entries.TryGetValue(requestID, out e) ? e.RequestType : null;
		}

		public object Handle(Session session, int requestID, object request, out int replyID)
		{
			Entry e = entries[requestID];
			replyID = e.ReplyID;
			lock (this)
				return e.Reply(session, request);
		}

		int QueryManifest(Session s, QueryManifestReq req, QueryManifestRes res)
		{
			res.resourceVersion = ConfigDatabase.clientConfig.GameConfigVersion;
			res.upgradeURL = configUrl;
			return E_AUTH_QUERY_MANIFEST_SUCCESS;
		}

		int CreateAccount(Session s, CreateAccountReq req, CreateAccountRes res)
		{
			if (accountsByName.ContainsKey(req.name))
				return E_AUTH_CREATE_ACCOUNT_NAME_ALREADY_USED;
			Account a = new Account { ID = accountsByID.Count + 1, Name = req.name, Password = req.password ?? "" };
			a.Player = new PlayerData { accountID = a.ID, referralCode = ReferralCode(a) };
			accountsByName[a.Name] = a;
			accountsByID[a.ID] = a;
			return E_AUTH_CREATE_ACCOUNT_SUCCESS;
		}

		int Login(Session s, LoginReq req, LoginRes res)
		{
			Account a;
			if (req.name == null || !accountsByName.TryGetValue(req.name, out a) || a.Password != (req.password ?? ""))
				return E_AUTH_INCORRECT_NAME_OR_PASSWORD;
			res.token = Guid.NewGuid().ToString("N");
			// The client answers AuthToken with its random seed followed by this token.
			a.Token = req.randomSeed + res.token;
			res.accountID = a.ID;
			res.loginType = req.loginType;
			res.interfaceServerIP = s.Host;
			res.interfaceServerPort = s.Port;
			res.configVersion = ConfigDatabase.clientConfig.GameConfigVersion;
			res.configUpgradeURL = configUrl;
			return E_AUTH_LOGIN_SUCCESS;
		}

		int AuthToken(Session s, AuthTokenReq req, AuthTokenRes res)
		{
			Account a;
			if (!accountsByID.TryGetValue(req.accountID, out a) || a.Token == null || a.Token != req.token)
				return E_INTERFACE_TOKEN_INCORRECT_TOKEN;
			s.Account = a;
			return E_INTERFACE_TOKEN_SUCCESS;
		}

		int QueryMyData(Session s, QueryPlayerInfoReq req, QueryPlayerInfoRes res)
		{
			res.playerData = s.Account.Player;
			if (res.playerData.avatarData == null)
				return E_GAME_QUERY_PLAYER_INFO_NO_AVATAR;
			RecoverBattlePoint(s.Account);
			DailyLogin(s.Account);
			return E_GAME_QUERY_PLAYER_INFO_SUCCESS;
		}

		int QueryPlayerData(Session s, QueryAvatarInfoReq req, QueryAvatarInfoRes res)
		{
			Account a;
			if (!accountsByID.TryGetValue(req.avatarID, out a) || a.Player.avatarData == null)
				return E_GAME_QUERY_AVATAR_INFO_FAILED;
			res.playerData = a.Player;
			// What beating this player gives (UIDlgOppStart), by the rule Combat uses.
			int exp, gold;
			CommonAlgorithm.CalculateRewardByBattlePower(a.Player.avatarData.avatarAttrib.battlePower, out exp, out gold);
			res.exp = exp;
			res.money = gold;
			return E_GAME_QUERY_AVATAR_INFO_SUCCESS;
		}

		int CreateAvatar(Session s, CreateAvatarReq req, CreateAvatarRes res)
		{
			if (s.Account.Player.avatarData != null)
				return E_GAME_CREATE_AVATAR_FAILED;
			foreach (Account other in accountsByID.Values)
				if (other.Player.avatarData != null && other.Player.avatarData.avatarName == req.name)
					return E_GAME_CREATE_AVATAR_NAME_ALREADY_USED;

			// A new avatar starts at level 1 with that level's attributes and points, and the first icon of its kind.
			LevelConfig.LevelData level = levelConfig.GetLevelData(1);
			int icon = iconConfig.GetIconCountInAvatarResType(req.avatarResID) > 0 ? iconConfig.GetIconCountInAvatarResTypeByIndex(req.avatarResID, 0).ID : 0;
			AvatarData avatar = new AvatarData
			{
				avatarID = s.Account.ID,
				avatarType = _AvatarType.Player,
				avatarName = req.name,
				avatarResID = req.avatarResID,
				avatarAttrib = new AvatarAttribute { level = level.Level, HP = (int)level.BaseAttribute.GetAttrib(AvatarAttributeType.MaxHP), battlePower = (int)level.BaseAttribute.BP },
				battlePoint = level.MaxBattlePoint,
				questPoint = level.MaxQuestPoint,
				iconID = icon,
				createTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds(),
				followerSlotCount = followerConfig.GetTotalUnlockedNormalFollowerSlotByVIPLevel(0),
				socialUnit = new SocialUnit { gameAccountID = s.Account.ID, kodName = req.name, kodIconID = icon, level = level.Level, battlePower = (long)level.BaseAttribute.BP, avatarType = _AvatarType.Player },
				masterFollowerUnit = new MasterFollowerUnit(),
			};
			// The chosen looks are worn and never run out (-1); the extra ones, whose time this stand-in
			// does not know, are not kept, as LocalBusiness keeps none.
			foreach (int id in req.facades)
				avatar.facades.Add(new Facade { facadeID = id, isEquipped = true, isDefault = true, RemainTime = -1 });
			UpdateBattlePower(avatar);
			s.Account.Player.avatarData = avatar;
			return E_GAME_CREATE_AVATAR_SUCCESS;
		}

		int QueryInitData(Session s, QueryInitDataReq req, QueryInitDataRes res)
		{
			res.avatarID = s.Account.ID;
			res.worldChatRemainingFreeTimes = constants.MaxWorldChatTimes;
			FillQuestInitData(s.Account, res);
			return E_GAME_QUERY_INIT_DATA_SUCCESS;
		}

		int QueryFriendList(Session s, QueryFriendListReq req, QueryFriendListRes res)
		{
			res.type = req.type;
			foreach (int id in s.Account.Friends)
				res.friend.Add(FriendOf(accountsByID[id]));
			// Requests: who lists the player and is not listed back.
			foreach (Account a in accountsByID.Values)
				if (a.Friends.Contains(s.Account.ID) && !s.Account.Friends.Contains(a.ID))
					res.requestedFriend.Add(FriendOf(a));
			return E_GAME_QUERY_FRIEND_LIST_SUCCESS;
		}

		static Friend FriendOf(Account a)
		{
			return new Friend { socialUnit = a.Player.avatarData.socialUnit, friendType = WeldaNix.ClientClass.Friend.FRIEND_TYPE_KOD };
		}

		int AddFriend(Session s, AddFriendReq req, AddFriendRes res)
		{
			foreach (Account a in accountsByID.Values)
			{
				if (a.Player.avatarData == null || a.Player.avatarData.avatarName != req.accountName)
					continue;
				if (a == s.Account)
					return E_GAME_ADD_FRIEND_CANNOT_ADD_YOURSELF;
				if (s.Account.Friends.Contains(a.ID))
					return E_GAME_ADD_FRIEND_ALREADY_YOUR_FRIEND;
				s.Account.Friends.Add(a.ID);
				res.friend = FriendOf(a);
				return E_GAME_ADD_FRIEND_SUCCESS;
			}
			return E_GAME_ADD_FRIEND_NAME_NOT_EXIST;
		}

		int RemoveFriend(Session s, RemoveFriendReq req, RemoveFriendRes res)
		{
			res.friendAccountID = req.friendAccountID;
			return s.Account.Friends.Remove(req.friendAccountID) ? E_GAME_REMOVE_FRIEND_SUCCESS : E_GAME_REMOVE_FRIEND_FAILED;
		}

		int QueryGoodsList(Session s, QueryGoodsListReq req, QueryGoodsListRes res)
		{
			for (int i = 0; i < goodsConfig.GetGoodsCount(); i++)
			{
				GoodsConfig.Goods g = goodsConfig.GetGoodsByIndex(i);
				if (!g.IsOpen)
					continue;
				Goods goods = new Goods { goodsID = g.ID, currencyType = g.CurrencyType, price = g.CurrencyCount, discount = 1000 };
				goods.goodsItem.Add(new GoodsItem { itemID = g.ID, count = g.Count, durationType = g.DurationType, durationTime = g.DurationTime });
				res.goods.Add(goods);
			}
			return E_TRADE_QUERY_GOODS_LIST_SUCCESS;
		}

		// Every other player with an avatar.
		int QueryOpponents(Session s, QueryOpponentsReq req, QueryOpponentsRes res)
		{
			foreach (Account a in accountsByID.Values)
				if (a != s.Account && a.Player.avatarData != null)
					res.opponent.Add(a.Player.avatarData.socialUnit);
			return E_GAME_QUERY_OPPONENT_INFO_SUCCESS;
		}
	}
}
