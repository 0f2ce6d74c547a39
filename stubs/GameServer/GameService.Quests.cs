// Stand-in for the game server's quest, tutorial, rank and dungeon requests: keeps each player's job, story and help
// quests, dungeons and dungeon ownership, and answers from them and the shipped QuestConfig and DungeonConfig.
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
			// Job quests by id, completePercentage = step * 100 + progress.
			public Dictionary<int, Quest> JobQuests = new Dictionary<int, Quest>();
			// Story quests: the project's own quest rules (QuestSystem) keep what is active and finished.
			public QuestSystem.PlayerData StoryQuests;
			// Help quests by id, completePercentage = the stage reached.
			public Dictionary<int, Quest> HelpQuests = new Dictionary<int, Quest>();
			public List<int> FinishedHelpQuests = new List<int>();
			public Dictionary<int, Dungeon> Dungeons = new Dictionary<int, Dungeon>();
			// Owner of a dungeon since this time (milliseconds); the money taken since then.
			public long OwnerSince;
			public int OwnerMoneyTaken;
			// The day of the last login and the consecutive days of login before it.
			public DateTime LoginDay;
			public int LoginDays;
		}

		QuestSystem questSystem;
		QuestConfig questConfig;
		DungeonConfig dungeonConfig;
		NpcConfig npcConfig;

		partial void AddQuestJobs(ICfgParser parser)
		{
			// QuestSystem reads the quest rules through ConfigDatabase, as the client does.
			if (ConfigDatabase.questConfig == null)
				ConfigDatabase.questConfig = Load<QuestConfig>(parser, "QuestConfig");
			if (ConfigDatabase.dungeonConfig == null)
				ConfigDatabase.dungeonConfig = Load<DungeonConfig>(parser, "DungeonConfig");
			questConfig = ConfigDatabase.questConfig;
			dungeonConfig = ConfigDatabase.dungeonConfig;
			npcConfig = Load<NpcConfig>(parser, "NpcConfig");
			questSystem = new QuestSystem();

			Add<DoQuestReq, DoQuestRes>(P_GAME_DO_QUEST_REQ, P_GAME_DO_QUEST_RES, DoQuest);
			Add<UpdateQuestNewFlagReq, UpdateQuestNewFlagRes>(P_GAME_UPDATE_QUEST_NEW_FLAG_REQ, P_GAME_UPDATE_QUEST_NEW_FLAG_RES, UpdateQuestNewFlag);
			Add<FinishStoryQuestReq, FinishStoryQuestRes>(P_GAME_FINISH_STORY_QUEST_REQ, P_GAME_FINISH_STORY_QUEST_RES, FinishStoryQuest);
			Add<UpdateHelpQuestReq, UpdateHelpQuestRes>(P_GAME_UPDATE_HELP_QUEST_REQ, P_GAME_UPDATE_HELP_QUEST_RES, UpdateHelpQuest);
			Add<QueryRankListReq, QueryRankListRes>(P_GAME_QUERY_RANK_LIST_REQ, P_GAME_QUERY_RANK_LIST_RES, QueryRankList);
			// Combat against a dungeon's monster; the other kinds as the player area answers them.
			Add<CombatReq, CombatRes>(P_GAME_COMBAT_REQ, P_COMBAT_COMBAT_RES, (s, req, res) => req.combatType == _CombatType.COMBAT_WITH_DUNGEON_MONSTER ? DungeonCombat(s, req, res) : Combat(s, req, res));
			Add<ResetDungeonReq, ResetDungeonRes>(P_GAME_RESET_DUNGEON_REQ, P_GAME_RESET_DUNGEON_RES, ResetDungeon);
			Add<QueryDungeonOwnerMoneyReq, QueryDungeonOwnerMoneyRes>(P_GAME_QUERY_DUNGEON_OWNER_MONEY_REQ, P_GAME_QUERY_DUNGEON_OWNER_MONEY_RES, QueryDungeonOwnerMoney);
			Add<GetDungeonOwnerMoneyReq, GetDungeonOwnerMoneyRes>(P_GAME_GET_DUNGEON_OWNER_MONEY_REQ, P_GAME_GET_DUNGEON_OWNER_MONEY_RES, GetDungeonOwnerMoney);
		}

		// The quest lists and dungeons QueryInitData sends.
		void FillQuestInitData(Account a, QueryInitDataRes res)
		{
			res.jobQuests.AddRange(a.JobQuests.Values);
			QuestSystem.GoalQuestManager story = StoryQuestsOf(a).GoalQuestManager;
			for (int i = 0; i < story.GetActiveQuestCount(); i++)
			{
				QuestSystem.GoalQuestData q = story.GetActiveQuest(i);
				res.storyQuests.Add(new Quest { questID = q.QuestID, questType = QuestConfig._Type.StoryQuest, isNew = q.IsNew, completePercentage = q.CurrentStep, userDataInt = q.UserDataInt, userDataStr = q.UserDataStr });
			}
			for (int i = 0; i < story.GetFinishedQuestCount(); i++)
				res.finishedStoryQuests.Add(story.GetFinishedQuestID(i));

			// Every configured help quest not yet finished, at the stage reached.
			for (int i = 0; i < questConfig.GetNoviceQuestCount(); i++)
			{
				int id = questConfig.GetNoviceQuestByIndex(i).ID;
				if (a.FinishedHelpQuests.Contains(id))
					continue;
				Quest q;
				if (!a.HelpQuests.TryGetValue(id, out q))
					q = new Quest { questID = id, questType = QuestConfig._Type.NoviceQuest };
				res.helpQuests.Add(q);
			}
			res.finishedHelpQuests.AddRange(a.FinishedHelpQuests);

			// The statistics the client's SysStats counts in, the day's dungeon entries among them.
			res.avatarStatistics.AddRange(a.Player.avatarData.avatarStatistics);
			foreach (DungeonConfig.InstanceSet.Instance instance in dungeonConfig.InstanceSetProp.InstanceListProp)
				res.dungeons.Add(DungeonOf(a, instance.InstanceID));
			foreach (Account owner in accountsByID.Values)
				if (owner.Player.avatarData != null && owner.Player.avatarData.socialUnit.dungeonID != 0)
					res.dungeonMaster.Add(owner.Player.avatarData.socialUnit);
		}

		// The player's story quests; active among them each quest the client turns on at any event (QuestSystem's
		// UpdateQuest: a story quest of the player's level whose previous quest is finished), which it does not report.
		QuestSystem.PlayerData StoryQuestsOf(Account a)
		{
			if (a.StoryQuests == null)
			{
				questSystem.AddPlayer(a.ID, a.Player.avatarData.avatarAttrib.level);
				a.StoryQuests = questSystem.GetPlayerByID(a.ID);
			}
			a.StoryQuests.UpdatePlayerLevel(a.Player.avatarData.avatarAttrib.level);
			a.StoryQuests.GoalQuestManager.UpdateQuest(new QuestSystem.QuestEvent(a.ID, QuestConfig._QuestFinishType.Unknown));
			return a.StoryQuests;
		}

		// The day's first login counts the consecutive days of login (the client's daily reward dialog shows
		// ContinuedLoginDays, from 0, as today's DailyRewardQuestSet entry, and -1 as none) and credits today's reward
		// as the dialog shows it; the same day's next login shows and gives nothing.
		void DailyLogin(Account a)
		{
			DateTime today = DateTime.UtcNow.Date;
			if (a.LoginDay == today)
			{
				a.Player.continuedLoginDays = -1;
				return;
			}
			a.LoginDays = a.LoginDay == today.AddDays(-1) ? a.LoginDays + 1 : 0;
			a.LoginDay = today;
			a.Player.continuedLoginDays = a.LoginDays;
			if (a.LoginDays >= questConfig.GetDailyRewardQuestCount())
				return;
			QuestConfig.Reward reward = questConfig.GetDailyRewardQuest(a.LoginDays).Reward;
			if (reward.Type == QuestConfig.Reward._Type.Gold)
				a.Player.gameMoney += reward.Count;
			else if (reward.Type == QuestConfig.Reward._Type.Coin)
				a.Player.realMoney += reward.Count;
		}

		// A press of a job quest: the progress is kept, its quest point cost taken, and a finished step gives its reward.
		int DoQuest(Session s, DoQuestReq req, DoQuestRes res)
		{
			QuestConfig.JobQuest cfg = questConfig.GetJobQuestByID(req.questID);
			if (cfg == null)
				return E_GAME_DO_QUEST_FAILED;
			AvatarData avatar = s.Account.Player.avatarData;
			if (avatar.avatarAttrib.level < cfg.ActiveLevel)
				return E_GAME_DO_QUEST_FAILED_LEVEL_NOT_REACH_ACTIVELEVEL;
			Quest quest;
			if (!s.Account.JobQuests.TryGetValue(req.questID, out quest))
				quest = new Quest { questID = req.questID, questType = QuestConfig._Type.Job };
			int step = quest.completePercentage / 100;
			if (step >= cfg.FinishCount)
				return E_GAME_DO_QUEST_FAILED_QUEST_FINISHED;
			if (req.totalProgress <= quest.completePercentage || req.totalProgress / 100 > step + 1)
				return E_GAME_DO_QUEST_FAILED_TOTALPROGRESS;
			for (int i = 0; i < cfg.GetCostCount(); i++)
				if (cfg.GetCost(i).Type == QuestConfig.Cost._Type.QuestPoint)
				{
					if (avatar.questPoint < cfg.GetCost(i).Count)
						return E_GAME_DO_QUEST_QUEST_POINT_NOT_ENOUGH;
					avatar.questPoint -= cfg.GetCost(i).Count;
				}
			quest.completePercentage = req.totalProgress;
			quest.isNew = false;
			s.Account.JobQuests[req.questID] = quest;
			res.questID = req.questID;
			if (req.totalProgress / 100 > step)
				for (int i = 0; i < cfg.GetRewardCount(); i++)
					GiveReward(s.Account, cfg.GetReward(i), res);
			return E_GAME_DO_QUEST_SUCCESS;
		}

		// Exp, gold and coins, scaled by the quest reward factors as the client's UIDlgTaskComplete does.
		void GiveReward(Account a, QuestConfig.Reward reward, DoQuestRes res)
		{
			switch (reward.Type)
			{
				case QuestConfig.Reward._Type.Exp:
					int exp = (int)(reward.Count * constants.QuestRewardEXPFactor);
					Gain(a.Player, exp, 0, 0);
					if (res != null)
						res.exp += exp;
					break;
				case QuestConfig.Reward._Type.Gold:
					int gold = (int)(reward.Count * constants.QuestRewardGoldFactor);
					a.Player.gameMoney += gold;
					if (res != null)
						res.gold += gold;
					break;
				case QuestConfig.Reward._Type.Coin:
					int coin = (int)(reward.Count * constants.QuestRewardCoinFactor);
					a.Player.realMoney += coin;
					if (res != null)
						res.coin += coin;
					break;
			}
		}

		// The player has seen a story quest: it is kept active and no longer new.
		int UpdateQuestNewFlag(Session s, UpdateQuestNewFlagReq req, UpdateQuestNewFlagRes res)
		{
			QuestSystem.GoalQuestManager story = StoryQuestsOf(s.Account).GoalQuestManager;
			if (questConfig.GetStoryQuestByID(req.questID) == null || story.IsQuestFinisned(req.questID))
				return E_GAME_UPDATE_QUEST_NEW_FLAG_QUEST_NOT_EXIST;
			QuestSystem.GoalQuestData q = story.AddActivedQuest(req.questID, false, 0);
			if (q == null)
				q = story.GetAllActiveQuest().Find(d => d.QuestID == req.questID);
			q.IsNew = false;
			return E_GAME_UPDATE_QUEST_NEW_FLAG_SUCCESS;
		}

		// A finished story quest: its reward is credited and, by the quest rules, its follow quests become active.
		int FinishStoryQuest(Session s, FinishStoryQuestReq req, FinishStoryQuestRes res)
		{
			res.questID = req.questID;
			QuestConfig.StoryQuest cfg = questConfig.GetStoryQuestByID(req.questID);
			if (cfg == null)
				return E_GAME_FINISH_STORY_QUEST_QUEST_NOT_EXIST;
			QuestSystem.GoalQuestManager story = StoryQuestsOf(s.Account).GoalQuestManager;
			if (story.IsQuestFinisned(req.questID))
				return E_GAME_FINISH_STORY_QUEST_QUEST_ALREADY_FINISHED;
			QuestSystem.GoalQuestData q = story.AddActivedQuest(req.questID, false, 0) ?? story.GetAllActiveQuest().Find(d => d.QuestID == req.questID);
			q.CurrentStep = q.FinishCount;
			story.DoneFinishActiveQuest(req.questID);
			for (int i = 0; i < cfg.GetRewardCount(); i++)
			{
				GiveReward(s.Account, cfg.GetReward(i), null);
				GiveRewardItem(s.Account, cfg.GetReward(i), req.weaponGuid);
			}
			return E_GAME_FINISH_STORY_QUEST_SUCCESS;
		}

		// A help quest's stage, or its end.
		int UpdateHelpQuest(Session s, UpdateHelpQuestReq req, UpdateHelpQuestRes res)
		{
			if (questConfig.GetNoviceQuestByID(req.questID) == null)
				return E_GAME_UPDATE_HELP_QUEST_FAILED;
			if (req.finished)
			{
				s.Account.HelpQuests.Remove(req.questID);
				if (!s.Account.FinishedHelpQuests.Contains(req.questID))
					s.Account.FinishedHelpQuests.Add(req.questID);
			}
			else
				s.Account.HelpQuests[req.questID] = new Quest { questID = req.questID, questType = QuestConfig._Type.NoviceQuest, completePercentage = req.percentage };
			return E_GAME_UPDATE_HELP_QUEST_SUCCESS;
		}

		// Every player with an avatar (type 4: every guild), best first by the tab's value: 0 wins, 1 battle power,
		// 2 dungeon level, 3 arena score (none kept), 4 guild contribution.
		int QueryRankList(Session s, QueryRankListReq req, QueryRankListRes res)
		{
			res.type = req.type;
			List<RankUnit> units = new List<RankUnit>();
			foreach (Account a in accountsByID.Values)
			{
				if (a.Player.avatarData == null)
					continue;
				SocialUnit unit = a.Player.avatarData.socialUnit;
				if (req.type == RankType.RANK_TYPE_GUILD)
				{
					AvatarGuild ag = a.Player.avatarData.avatarGuild;
					if (ag != null && ag.guild != null && !units.Exists(u => u.guildRankUnit.guildName == ag.guild.name))
						units.Add(new RankUnit { socialUnit = unit, guildRankUnit = new GuildRankUnit { guildName = ag.guild.name, level = ag.guild.level, totalContribution = ag.guild.totalContribution } });
				}
				else
					units.Add(new RankUnit { socialUnit = unit });
			}
			units.Sort((x, y) => RankValue(y, req.type).CompareTo(RankValue(x, req.type)));
			for (int i = 0; i < units.Count; i++)
				units[i].rank = i + 1;
			res.rankUnit.AddRange(units);
			return E_GAME_QUERY_RANK_LIST_SUCCESS;
		}

		static long RankValue(RankUnit unit, int type)
		{
			switch (type)
			{
				case RankType.RANK_TYPE_WIN_COUNT: return unit.socialUnit.winCount;
				case RankType.RANK_TYPE_POWER: return unit.socialUnit.battlePower;
				case RankType.RANK_TYPE_PVE: return unit.socialUnit.pveLevel;
				case RankType.RANK_TYPE_GUILD: return unit.guildRankUnit.totalContribution;
				default: return unit.value;
			}
		}

		Dungeon DungeonOf(Account a, int dungeonID)
		{
			Dungeon d;
			if (!a.Dungeons.TryGetValue(dungeonID, out d))
			{
				// -1: not entered yet, as the client's reset leaves it.
				d = new Dungeon { avatarID = a.ID, dungeonID = dungeonID, currLevelIndex = -1 };
				a.Dungeons[dungeonID] = d;
			}
			return d;
		}

		// Type 1 enters the dungeon at its cost (its instance's Cost for this entry), type 2 resets it.
		int ResetDungeon(Session s, ResetDungeonReq req, ResetDungeonRes res)
		{
			DungeonConfig.InstanceSet.Instance instance = dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(req.dungeonID);
			if (instance == null)
				return E_GAME_RESET_DUNGEON_FAILED;
			if (s.Account.Player.avatarData.avatarAttrib.level < instance.OpenLevel)
				return E_GAME_RESET_DUNGEON_FAILED_OPEN_LEVEL;
			Dungeon d = DungeonOf(s.Account, req.dungeonID);
			if (req.resetType == _ResetDungeonType.RESET)
			{
				d.currLevelIndex = -1;
				return E_GAME_RESET_DUNGEON_SUCCESS;
			}
			// The price grows with the day's entries, which the client counts in its statistics as well.
			int stat = instance.IsHero ? _StatsType.HeroDungeonCount_Daily : _StatsType.NormalDungeonCount_Daily;
			AvatarStatistics entries = s.Account.Player.avatarData.avatarStatistics.Find(a => a.id == stat);
			int times = entries != null ? entries.value : 0;
			QuestConfig.Cost cost = instance.GetCostSetting(times);
			if (cost != null)
			{
				int price = instance.GetCost(times);
				if (cost.Type == QuestConfig.Cost._Type.Gold)
				{
					if (s.Account.Player.gameMoney < price)
						return E_GAME_RESET_DUNGEON_FAILED_MONEY_NOT_ENOUGH;
					s.Account.Player.gameMoney -= price;
				}
				else if (cost.Type == QuestConfig.Cost._Type.Coin)
				{
					if (s.Account.Player.realMoney < price)
						return E_GAME_RESET_DUNGEON_FAILED_MONEY_NOT_ENOUGH;
					s.Account.Player.realMoney -= price;
				}
			}
			AddStatistic(s.Account.Player.avatarData, stat, 1);
			d.openTimes++;
			d.currLevelIndex = 0;
			d.isFinish = false;
			return E_GAME_RESET_DUNGEON_SUCCESS;
		}

		// A fight with the monster of the dungeon's current stage (no battle points: the entry paid for it). A win moves the
		// dungeon on; the boss (BigBoss) gives the instance's reward weapons, the first of which (the drawn one) is kept;
		// the last stage finishes the dungeon, gives the instance's title and makes the player its owner while the
		// player's level is within the instance's MasterLevelMax.
		int DungeonCombat(Session s, CombatReq req, CombatRes res)
		{
			// The dungeon's id comes as the opponent.
			DungeonConfig.InstanceSet.Instance instance = dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(req.opponentID);
			Dungeon d;
			if (instance == null || !s.Account.Dungeons.TryGetValue(req.opponentID, out d) || d.currLevelIndex < 0 || d.currLevelIndex >= instance.GetLevelCount())
				return E_COMBAT_COMBAT_FAILED;
			DungeonConfig.InstanceSet.Instance.Level stage = instance.GetLevelByIndex(d.currLevelIndex);
			int result = Fight(s.Account.Player, MonsterOf(npcConfig.GetNpcByID(stage.NPCID)), req, res);
			res.additionPlayerID = req.opponentID;
			if (result != E_COMBAT_COMBAT_SUCCESS || !res.combatRecord.results[0].isWinner)
				return result;

			AvatarData avatar = s.Account.Player.avatarData;
			d.currLevelIndex++;
			avatar.socialUnit.pveLevel = Math.Max(avatar.socialUnit.pveLevel, dungeonConfig.InstanceSetProp.GetTotalLevel(req.opponentID, d.currLevelIndex));
			if (stage.NPCType == DungeonConfig.InstanceSet.Instance.Level._NPCType.BigBoss)
			{
				// Between MinCount and MaxCount of the set's weapons, in a random order; the first is the one drawn.
				List<QuestConfig.Reward> rewards = instance.RewardSetProp.RewardList.FindAll(r => r.Type == QuestConfig.Reward._Type.Weapon);
				Random random = new Random();
				int count = Math.Min(rewards.Count, random.Next(instance.RewardSetProp.MinCount, instance.RewardSetProp.MaxCount + 1));
				res.dungeonReward = new DungeonReward { rewardType = _DungeonRewardType.Weapon };
				while (res.dungeonReward.weapons.Count < count)
				{
					QuestConfig.Reward reward = rewards[random.Next(rewards.Count)];
					rewards.Remove(reward);
					res.dungeonReward.weapons.Add(NewWeapon(reward.ItemID));
				}
				if (count > 0)
					avatar.equipments.Add(res.dungeonReward.weapons[0]);
			}
			if (d.currLevelIndex == instance.GetLevelCount())
			{
				d.isFinish = true;
				if (instance.FinishRewardProp.TitleID != 0)
					avatar.socialUnit.titleID = res.titleID = instance.FinishRewardProp.TitleID;
				if (instance.isLevelCanBeOwner(avatar.avatarAttrib.level))
				{
					foreach (Account other in accountsByID.Values)
						if (other.Player.avatarData != null && other.Player.avatarData.socialUnit.dungeonID == req.opponentID)
							other.Player.avatarData.socialUnit.dungeonID = 0;
					avatar.socialUnit.dungeonID = req.opponentID;
					s.Account.OwnerSince = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
					s.Account.OwnerMoneyTaken = 0;
				}
				foreach (Account owner in accountsByID.Values)
					if (owner.Player.avatarData != null && owner.Player.avatarData.socialUnit.dungeonID == req.opponentID)
						res.dungeonOwner = owner.Player.avatarData.socialUnit;
			}
			return result;
		}

		// A monster as the battle shows it: the NPC's look, level and hit points, and its level's battle power.
		PlayerData MonsterOf(NpcConfig.Npc npc)
		{
			int id = npc.ID & 0xFFFFFF;
			int bp = (int)levelConfig.GetLevelData(npc.Level).BaseAttribute.BP;
			AvatarData avatar = new AvatarData
			{
				avatarID = id,
				avatarType = _AvatarType.Npc,
				avatarName = npc.Name,
				avatarResID = npc.AvatarResType,
				iconID = npc.AvatarIconID,
				avatarAttrib = new AvatarAttribute { level = npc.Level, HP = (int)npc.MaxHP, battlePower = bp },
				socialUnit = new SocialUnit { gameAccountID = id, kodName = npc.Name, kodIconID = npc.AvatarIconID, level = npc.Level, battlePower = bp, avatarType = _AvatarType.Npc },
			};
			for (int i = 0; i < npc.GetFacadeCount(); i++)
				avatar.facades.Add(new Facade { facadeID = npc.GetFacade(i), isEquipped = true, isDefault = true, RemainTime = -1 });
			return new PlayerData { accountID = id, avatarData = avatar };
		}

		// The owner is paid the instance's MasterPayCount for each whole MasterPayDuration (milliseconds) passed since it
		// became the owner.
		int OwnerMoney(Account a)
		{
			DungeonConfig.InstanceSet.Instance instance = dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(a.Player.avatarData.socialUnit.dungeonID);
			if (instance == null)
				return 0;
			long periods = (DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() - a.OwnerSince) / Math.Max(1, dungeonConfig.MasterPayDuration);
			return (int)(periods * instance.MasterPayCount) - a.OwnerMoneyTaken;
		}

		int QueryDungeonOwnerMoney(Session s, QueryDungeonOwnerMoneyReq req, QueryDungeonOwnerMoneyRes res)
		{
			res.money = OwnerMoney(s.Account);
			return E_GAME_QUERY_DUNGEON_OWNER_MONEY_SUCCESS;
		}

		int GetDungeonOwnerMoney(Session s, GetDungeonOwnerMoneyReq req, GetDungeonOwnerMoneyRes res)
		{
			res.money = OwnerMoney(s.Account);
			s.Account.OwnerMoneyTaken += res.money;
			s.Account.Player.gameMoney += res.money;
			return E_GAME_GET_DUNGEON_OWNER_MONEY_SUCCESS;
		}
	}
}
