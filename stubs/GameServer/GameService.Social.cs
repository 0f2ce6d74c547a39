// Stand-in for the game server's social part: referral codes and followers (recruiting after a won battle, slots,
// work income, stealing, freeing, protection), kept per player. Follower work times are kept in milliseconds of
// this machine's clock and sent in the client's own time base, milliseconds since its login (PlayerCache.TimeSinceLoginTime).
using System;
using System.Collections.Generic;
using ClientServerCommon;
using com.weldanix.corgi.protocol;
using static com.weldanix.corgi.protocol.Protocols;

namespace GameServer
{
	public partial class GameService
	{
		public partial class Account
		{
			// The followers this account keeps, each with its work.
			public List<Work> Works = new List<Work>();
			public long ProtectEnd;
		}

		public partial class Session
		{
			// When this session's player logged in (the client's time 0), and whom its last won battle offered.
			public long Login;
			public List<int> Offered = new List<int>();
		}

		public class Work
		{
			public Account Follower;
			public long Start, Duration, Gather, StealMoment;
			public int RewardOfTurn, Stolen;
			// Who stole from this round, shown to the master when it gathers.
			public List<StealMessage> Steals = new List<StealMessage>();
		}

		FollowerConfig followerConfig;

		partial void AddSocialJobs(ICfgParser parser)
		{
			// CommonAlgorithm's follower rules read it (and the level config) from ConfigDatabase.
			followerConfig = ConfigDatabase.followerConfig = Load<FollowerConfig>(parser, "FollowerConfig");

			AddAfter<QueryPlayerInfoReq, QueryPlayerInfoRes>(P_GAME_QUERY_PLAYERINFO_REQ, (s, req, res) =>
			{
				s.Login = Now();
				if (res.playerData != null && res.playerData.avatarData != null)
					res.playerData.avatarData.masterFollowerUnit.protectTime = s.Account.ProtectEnd - s.Login;
			});
			AddAfter<QueryInitDataReq, QueryInitDataRes>(P_GAME_QUERY_INIT_DATA_REQ, (s, req, res) =>
			{
				foreach (Work w in s.Account.Works)
					res.followerWorkInfos.Add(WorkInfo(s, w));
			});
			AddAfter<CombatReq, CombatRes>(P_GAME_COMBAT_REQ, OfferFollowers);
			Add<SetReferrerCodeReq, SetReferrerCodeRes>(P_GAME_SET_REFERRER_CODE_REQ, P_GAME_SET_REFERRER_CODE_RES, SetReferrerCode);
			Add<RecruitFollowerReq, RecruitFollowerRes>(P_GAME_RECRUIT_FOLLOWER_REQ, P_GAME_RECRUIT_FOLLOWER_RES, RecruitFollower);
			Add<AddFollowerSlotReq, AddFollowerSlotRes>(P_GAME_ADD_FOLLOWER_SLOT_REQ, P_GAME_ADD_FOLLOWER_SLOT_RES, AddFollowerSlot);
			Add<EndFollowerWorkReq, EndFollowerWorkRes>(P_GAME_END_FOLLOWER_WORK_REQ, P_GAME_END_FOLLOWER_WORK_RES, GatherFollowerWork);
			Add<QueryFollowerWorkInfoReq, QueryFollowerWorkInfoRes>(P_GAME_QUERY_FOLLOWER_WORKINFO_REQ, P_GAME_QUERY_FOLLOWER_WORKINFO_RES, QueryFollowerWorkInfo);
			Add<StealFollowerWorkIncomeReq, StealFollowerWorkIncomeRes>(P_GAME_STEAL_FOLLOWERWORK_INCOME_REQ, P_GAME_STEAL_FOLLOWERWORK_INCOME_RES, StealFollowerWorkIncome);
			Add<RemoveFollowerReq, RemoveFollowerRes>(P_GAME_REMOVE_FOLLOWER_REQ, P_GAME_REMOVE_FOLLOWER_RES, RemoveFollower);
			Add<OpenProtectFollowerReq, OpenProtectFollowerRes>(P_GAME_OPEN_PROTECT_FOLLOWER_REQ, P_GAME_OPEN_PROTECT_FOLLOWER_RES, OpenProtectFollower);
		}

		// A code per account, made from its ID.
		static string ReferralCode(Account a)
		{
			return "R" + a.ID.ToString("D5");
		}

		int SetReferrerCode(Session s, SetReferrerCodeReq req, SetReferrerCodeRes res)
		{
			AvatarData avatar = s.Account.Player.avatarData;
			if (avatar.havaSetReferralCode)
				return E_GAME_SET_REFERRER_CODE_ALREADY_SET;
			if (req.referralCode == ReferralCode(s.Account))
				return E_GAME_SET_REFERRER_CODE_CANNOT_SET_YOURSELF_CODE;
			foreach (Account a in accountsByID.Values)
			{
				if (ReferralCode(a) != req.referralCode)
					continue;
				if (a.Player.avatarData == null)
					return E_GAME_SET_REFERRER_CODE_REFERRER_HAVE_NOT_CREATED_AVATAR;
				// GameConstantConfig's reward (the client credits its own UIDlgProfile.friendCodeMoneyAdd); the referrer
				// counts as a friend.
				avatar.havaSetReferralCode = true;
				s.Account.Player.realMoney += constants.SetReferrerCodeRewardCount;
				if (!s.Account.Friends.Contains(a.ID))
					s.Account.Friends.Add(a.ID);
				res.friend = FriendOf(a);
				return E_GAME_SET_REFERRER_CODE_SUCCESS;
			}
			return E_GAME_SET_REFERRER_CODE_NOT_EXISTED;
		}

		// A won battle against another player offers that player's followers, or the player itself when it keeps none.
		void OfferFollowers(Session s, CombatReq req, CombatRes res)
		{
			Account beaten;
			s.Offered.Clear();
			if (res.result != E_COMBAT_COMBAT_SUCCESS || !Won(s.Account, res.combatRecord) || !accountsByID.TryGetValue(req.opponentID, out beaten) || beaten == s.Account)
				return;
			res.opponentHasFollower = beaten.Works.Count > 0;
			if (res.guid == null || res.guid.Length == 0)
				res.guid = Guid.NewGuid().ToByteArray();
			res.follower.Clear();
			if (beaten.Works.Count == 0)
				res.follower.Add(Offer(beaten, beaten.Player.avatarData.masterFollowerUnit.master));
			foreach (Work w in beaten.Works)
				res.follower.Add(Offer(w.Follower, beaten.ID));
			foreach (MasterFollowerUnit m in res.follower)
				s.Offered.Add(m.socialUnit.gameAccountID);
		}

		static bool Won(Account a, CombatResult record)
		{
			if (record == null)
				return false;
			foreach (CombatResult.Result r in record.results)
				if (r.isWinner && r.playerIndex < record.playerDatas.Count && record.playerDatas[r.playerIndex].accountID == a.ID)
					return true;
			return false;
		}

		MasterFollowerUnit Offer(Account follower, int master)
		{
			return new MasterFollowerUnit { socialUnit = follower.Player.avatarData.socialUnit, master = master, timeDuration = followerConfig.FollowerWorkDuration };
		}

		Account MasterOf(Account follower)
		{
			Account master;
			accountsByID.TryGetValue(follower.Player.avatarData.masterFollowerUnit.master, out master);
			return master;
		}

		int RecruitFollower(Session s, RecruitFollowerReq req, RecruitFollowerRes res)
		{
			Account follower;
			if (!s.Offered.Contains(req.followerAccountID) || !accountsByID.TryGetValue(req.followerAccountID, out follower))
				return E_GAME_RECRUIT_FOLLOWER_NO_FOLLOWER_GOTTEN;
			Account master = MasterOf(follower);
			if (master == s.Account)
				return E_GAME_RECRUIT_FOLLOWER_ALREADY_YOUR_FOLLOWER;
			if (s.Account.Works.Count >= s.Account.Player.avatarData.followerSlotCount)
				return E_GAME_RECRUIT_FOLLOWER_REACHED_MAX_NUMBER;
			// A master's protection keeps its followers.
			if (master != null && master.ProtectEnd > Now())
				return E_GAME_RECRUIT_FOLLOWER_FAILED_OPPONENT_HAS_MASTER;
			if (master != null)
				master.Works.RemoveAll(w => w.Follower == follower);

			long now = Now();
			Work work = new Work { Follower = follower, Start = now, Gather = now, Duration = req.timeDuration };
			work.RewardOfTurn = CommonAlgorithm.GetFolowerWorkRewardInTurn(work.Duration, follower.Player.avatarData.socialUnit.level);
			s.Account.Works.Add(work);
			follower.Player.avatarData.masterFollowerUnit.master = s.Account.ID;
			s.Offered.Remove(follower.ID);
			res.followerWorkInfo = WorkInfo(s, work);
			return E_GAME_RECRUIT_FOLLOWER_SUCCESS;
		}

		// The next slot's tier is the first whose running purchasable count passes the slots bought, as the client finds it;
		// its cost is taken as the client takes it (UIPnlSlave.OnPurchaseFollowerSlotCallback).
		int AddFollowerSlot(Session s, AddFollowerSlotReq req, AddFollowerSlotRes res)
		{
			AvatarData avatar = s.Account.Player.avatarData;
			int bought = avatar.followerSlotCount - followerConfig.GetTotalUnlockedNormalFollowerSlotByVIPLevel(avatar.vip);
			int sum = 0;
			for (int i = 0; i < followerConfig.GetFollowerSlotCount(); i++)
			{
				FollowerConfig.FollowerSlot slot = followerConfig.GetFollowerSlotByIndex(i);
				if (slot.VIPLevel > avatar.vip)
					break;
				sum += slot.PurchasableSlotCount;
				if (sum <= bought)
					continue;
				if (slot.PurchaseCurrentType == _CurrencyType.Coin)
					s.Account.Player.realMoney -= slot.PurchaseCost;
				else
					s.Account.Player.gameMoney -= slot.PurchaseCost;
				avatar.followerSlotCount++;
				return E_GAME_ADD_FOLLOWER_SLOT_SUCCESS;
			}
			return E_GAME_ADD_FOLLOWER_SLOT_REACHED_MAX_AMOUNT;
		}

		// A round of work ends FollowerWorkGatherTime after it starts; its income is the pool the client computes.
		long WorkEnd(Work w, long now)
		{
			long end = CommonAlgorithm.GetFollowerWorkNextPoolTime(w.Duration, w.Start, now);
			return end <= now ? end : 0;
		}

		int GatherFollowerWork(Session s, EndFollowerWorkReq req, EndFollowerWorkRes res)
		{
			Work w = s.Account.Works.Find(x => x.Follower.ID == req.workID);
			if (w == null)
				return E_GAME_END_FOLLOWER_WORK_WORK_NOT_EXIST;
			long now = Now();
			long end = WorkEnd(w, now);
			if (end == 0)
				return E_GAME_END_FOLLOWER_WORK_TIME_NOT_UP;
			// The master gets the pool less what was stolen. UIDlgSlaveReward.ShowReward shows the income (the whole pool, as
			// the master's row shows it), the stolen income times FollowerWorkFriendGatherRewardFactor as the stolen figure and
			// the income less that as the total: the reply carries the stolen part divided by the factor.
			int income = CommonAlgorithm.GetFollowerWorkRewardInPool(w.Duration, w.RewardOfTurn, w.Start, w.Gather, end, now, w.Stolen);
			res.actualIncome = income + w.Stolen;
			res.stolenIncome = (int)Math.Ceiling(w.Stolen / followerConfig.FollowerWorkFriendGatherRewardFactor);
			Gain(s.Account.Player, income, 0, 0);
			// The follower goes on with a new round.
			w.Start = w.Gather = now;
			w.Stolen = 0;
			res.followerWorkInfo = WorkInfo(s, w);
			w.Steals = new List<StealMessage>();
			return E_GAME_END_FOLLOWER_WORK_SUCCESS;
		}

		int QueryFollowerWorkInfo(Session s, QueryFollowerWorkInfoReq req, QueryFollowerWorkInfoRes res)
		{
			Account master;
			if (!accountsByID.TryGetValue(req.accountID, out master))
				return E_GAME_QUERY_FOLLOWER_WORKINFO_FAILED;
			res.accountID = master.ID;
			foreach (Work w in master.Works)
				res.followerWorkInfo.Add(WorkInfo(s, w));
			return E_GAME_QUERY_FOLLOWER_WORKINFO_SUCCESS;
		}

		int StealFollowerWorkIncome(Session s, StealFollowerWorkIncomeReq req, StealFollowerWorkIncomeRes res)
		{
			Account master;
			Work w = accountsByID.TryGetValue(req.accountID, out master) ? master.Works.Find(x => x.Follower.ID == req.workID) : null;
			if (w == null || master == s.Account)
				return E_GAME_STEAL_FOLLOWERWORK_INCOME_FAILED;
			// Today's steals (the statistic UIDlgPlayerWorkList reads) up to the VIP level's GatherFriendFollowerWorkTimes.
			if (DailyStatistic(s.Account, _StatsType.GatherOtherFollowerWork_Daily) >= VIPSettingOf(s.Account.Player).GatherFriendFollowerWorkTimes)
				return E_GAME_STEAL_FOLLOWERWORK_INCOME_FAILED_MAX_TIMES;
			long now = Now();
			res.income = CommonAlgorithm.GetFollowerWorkStealableRewardInPool(w.Duration, w.RewardOfTurn, w.Start, w.Gather, WorkEnd(w, now), now, w.Stolen);
			res.followerWorkInfo = WorkInfo(s, w);
			if (res.income == 0)
				return E_GAME_STEAL_FOLLOWERWORK_INCOME_MASTER_GATHERED;
			w.Stolen += res.income;
			w.StealMoment = now;
			StealMessage steal = w.Steals.Find(m => m.thiefSocialUnit.gameAccountID == s.Account.ID);
			if (steal == null)
				w.Steals.Add(steal = new StealMessage { thiefSocialUnit = s.Account.Player.avatarData.socialUnit });
			steal.times++;
			steal.moneyCount += res.income;
			AddStatistic(s.Account.Player.avatarData, _StatsType.GatherOtherFollowerWork_Daily, 1);
			Gain(s.Account.Player, res.income, 0, 0);
			res.followerWorkInfo = WorkInfo(s, w);
			return E_GAME_STEAL_FOLLOWERWORK_INCOME_SUCCESS;
		}

		int RemoveFollower(Session s, RemoveFollowerReq req, RemoveFollowerRes res)
		{
			Work w = s.Account.Works.Find(x => x.Follower.ID == req.followerAccountID);
			if (w == null)
				return E_GAME_REMOVE_FOLLOWER_FOLLOWER_NOT_EXIST;
			s.Account.Works.Remove(w);
			w.Follower.Player.avatarData.masterFollowerUnit.master = 0;
			return E_GAME_REMOVE_FOLLOWER_SUCCESS;
		}

		// The cost is the level's SlaveSetting.ProtectCost in coins, taken as the client takes it (UIDlgMessageFollowerProtect.OnOK);
		// without the coins the protection is refused.
		int OpenProtectFollower(Session s, OpenProtectFollowerReq req, OpenProtectFollowerRes res)
		{
			AvatarData avatar = s.Account.Player.avatarData;
			if (!Pay(s.Account.Player, _CurrencyType.Coin, levelConfig.GetLevelData(avatar.avatarAttrib.level).SlaveSetting.ProtectCost))
				return E_GAME_OPEN_PROTECT_FOLLOWER_FAILED_MONEY_NOT_ENOUGH;
			s.Account.ProtectEnd = Now() + followerConfig.OpenFollowerProtectTime;
			avatar.masterFollowerUnit.protectTime = s.Account.ProtectEnd - s.Login;
			return E_GAME_OPEN_PROTECT_FOLLOWER_SUCCESS;
		}

		FollowerWorkInfo WorkInfo(Session s, Work w)
		{
			FollowerWorkInfo info = new FollowerWorkInfo
			{
				followerAccountID = w.Follower.ID,
				startWorkTime = w.Start - s.Login,
				gatherMoment = w.Gather - s.Login,
				stealMoment = w.StealMoment == 0 ? 0 : w.StealMoment - s.Login,
				timeDuration = w.Duration,
				RewardOfTurn = w.RewardOfTurn,
				StolenReward = w.Stolen,
				masterFollowerUnit = Offer(w.Follower, w.Follower.Player.avatarData.masterFollowerUnit.master),
			};
			info.stealMessage.AddRange(w.Steals);
			return info;
		}
	}
}
