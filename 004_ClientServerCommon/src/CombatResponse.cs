/*
 * Applies a finished combat returned by the server to the client and then enters the battle state.
 * Execute first initializes avatar data for both sides and raises quest events describing the
 * fight. It then updates dungeon progress, guild boss data, rival and combat counters, battle
 * points and consumables, depending on the combat type. Finally it records the combat type and
 * GUID in the game context, switches to the battle state with the result, and announces a title
 * change if the server's title ID differs from the player's.
 */
using WeldaNix.ClientClass;
using UnityEngine;
using ClientServerCommon;
using QuestEvent = ClientServerCommon.QuestSystem.QuestEvent;
using System.Collections.Generic;
using System;

public class CombatResponse : Response
{
	private CombatResult combatResult;

	private int combatType;

	private Guid combatGuid;

	private List<MasterFollowerUnit> followerList;

	/// <summary>
	/// Used as the key for both the dungeon lookup and the instance lookup in Execute.
	/// </summary>
	private int additionPlayerID;

	private SocialUnit dungeonOwener;

	private DungeonReward dugeonReward;

	/// <summary>
	/// Compared with the player's current title after the battle state is entered; a difference
	/// queues the title dialog.
	/// </summary>
	private int titleID;

	private Guild guild;

	public CombatResponse(int pRqstID, int combatType, CombatResult combatResult, bool opponentHasFollower, Guid guid, List<MasterFollowerUnit> followerList, int additionPlayerID, SocialUnit dungeonOwner, DungeonReward dungeonReward, int titleID, Guild guild)
		: base(pRqstID)
	{
		this.combatType = combatType;
		this.combatResult = combatResult;
		this.combatGuid = guid;
		this.followerList = followerList;
		this.additionPlayerID = additionPlayerID;
		this.dungeonOwener = dungeonOwner;
		this.dugeonReward = dungeonReward;
		this.titleID = titleID;
		this.guild = guild;
	}

	public CombatResponse(int pRqstID, string err)
		: base(pRqstID, err)
	{
	}

	public override bool Execute(Request request)
	{
		if (!base.Execute(request))
		{
			return false;
		}
		foreach (PlayerData current in this.combatResult.PlayerDatas)
		{
			PlayerCache.InitializeAvatarData(current.AvatarData);
		}
		// Quest events are raised only when both participants have a social unit. Index 1 is read
		// as the opponent throughout, and Results[0].IsWinner decides win or lose.
		if (this.combatResult.PlayerDatas[0].AvatarData.SocialUnit != null && this.combatResult.PlayerDatas[1].AvatarData.SocialUnit != null)
		{
			QuestEvent questEvent = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.Unknown);
			questEvent.AddParam(QuestConfig._ConditionType.CombatType, this.combatType);
			// The level difference is the first participant's level minus the second's; for
			// example, 20 against 25 gives -5.
			questEvent.AddParam(QuestConfig._ConditionType.OpponentLevelDiffenence, this.combatResult.PlayerDatas[0].AvatarData.SocialUnit.Level - this.combatResult.PlayerDatas[1].AvatarData.SocialUnit.Level);
			questEvent.AddParam(QuestConfig._ConditionType.OpponentLevel, this.combatResult.PlayerDatas[1].AvatarData.SocialUnit.Level);
			int opponentAvatarType = this.combatResult.PlayerDatas[1].AvatarData.AvatarType;
			questEvent.AddParam(QuestConfig._ConditionType.OpponentType, opponentAvatarType);
			int opponentIsFriend = 0;
			// Friend status is encoded as 1 when the opponent's account ID is found in the friend
			// cache, and 0 otherwise.
			if (PlayerCache.Inst.GetFriend(this.combatResult.PlayerDatas[1].AvatarData.SocialUnit.GameAccountID) != null)
			{
				opponentIsFriend = 1;
			}
			questEvent.AddParam(QuestConfig._ConditionType.OpponentIsFriend, opponentIsFriend);
			int resultType = this.combatResult.Results[0].IsWinner ? _CombatResultType.Win : _CombatResultType.Lose;
			questEvent.AddParam(QuestConfig._ConditionType.CombatResult, resultType);
			questEvent.AddParam(QuestConfig._ConditionType.UserDataInt, this.combatResult.PlayerDatas[1].AvatarData.SocialUnit.GameAccountID);
			int opponentID = this.combatResult.PlayerDatas[1].AvatarData.SocialUnit.GameAccountID;
			// NPC opponents report an ID composed from their account ID by NpcConfig; other
			// opponents report the account ID itself.
			if (opponentAvatarType == _AvatarType.Npc)
			{
				opponentID = NpcConfig.ComposeNpcIDFormAvatarID(this.combatResult.PlayerDatas[1].AvatarData.SocialUnit.GameAccountID);
			}
			questEvent.AddParam(QuestConfig._ConditionType.OpponentID, opponentID);
			// The same event object is dispatched with a type chosen by combat type. Tournament
			// combats raise none, and an ordinary fight against an NPC is processed twice, first
			// as Fight and then as ChallengeNpc.
			if (this.combatType == _CombatType.COMBAT_WITH_DUNGEON_MONSTER)
			{
				questEvent.EventType = QuestConfig._QuestFinishType.FightWithDungeonMonster;
				GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
			}
			else if (this.combatType == _CombatType.COMBAT_WITH_GUILD_MONSTER)
			{
				questEvent.EventType = QuestConfig._QuestFinishType.FightWithGuildMonster;
				GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
			}
			else if (this.combatType != _CombatType.COMBAT_IN_TOURNAMENT)
			{
				questEvent.EventType = QuestConfig._QuestFinishType.Fight;
				GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
				if (opponentAvatarType == _AvatarType.Npc)
				{
					questEvent.EventType = QuestConfig._QuestFinishType.ChallengeNpc;
					GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
				}
			}
		}
		Dungeon dungeonByID = PlayerCache.Inst.GetDungeonByID(this.additionPlayerID);
		ClientServerCommon.DungeonConfig.InstanceSet.Instance instanceByInstanceID = ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByInstanceID(this.additionPlayerID);
		Debug.Assert(dungeonByID != null, "Error!");
		// Cleared on every combat, so only a won dungeon-monster fight that carries a reward
		// leaves it true.
		PlayerCache.Inst.WinMonsterBoss = false;
		if (this.combatResult.Results[0].IsWinner && this.combatType == _CombatType.COMBAT_WITH_DUNGEON_OWNER)
		{
			PlayerCache.Inst.ReplaceDungeonMaster(this.dungeonOwener, this.additionPlayerID);
		}
		if (this.combatType == _CombatType.COMBAT_WITH_DUNGEON_MONSTER)
		{
			if (this.combatResult.Results[0].IsWinner)
			{
				if (this.dugeonReward != null)
				{
					GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgWpnLtryShuffle>().SetDungeonRewardList(this.dugeonReward.WeaponList, this.dugeonReward.ItemList, this.dugeonReward.RewardType);
					PlayerCache.Inst.WinMonsterBoss = true;
				}
				// Each dungeon monster win advances the level index. The step from 9 to 10 marks
				// the dungeon finished, replaces the dungeon master, switches the default menu to
				// the hero or normal map of that zone, and raises the matching dungeon quest
				// event.
				dungeonByID.CurrLevelIndex++;
				if (dungeonByID.CurrLevelIndex == 10)
				{
					PlayerCache.Inst.ReplaceDungeonMaster(this.dungeonOwener, this.additionPlayerID);
					dungeonByID.IsFinish = true;
					PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel((!instanceByInstanceID.IsHero) ? _UIType.UIPnlDungeonMap_Normal : _UIType.UIPnlDungeonMap_Hero, instanceByInstanceID.ZoneID);
					int eventType;
					if (instanceByInstanceID.IsHero)
					{
						eventType = QuestConfig._QuestFinishType.HeroDungeon;
					}
					else
					{
						eventType = QuestConfig._QuestFinishType.NormalDungeon;
					}
					QuestEvent evt = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, eventType);
					GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(evt);
				}
			}
		}
		else if (this.combatType == _CombatType.COMBAT_FROM_RIVAL_LIST && PlayerCache.Inst.GetFriendCombatCountByID(this.combatResult.PlayerDatas[1].AvatarData.AvatarID) < 1)
		{
			CombatTimes friendCombatTimesByID = PlayerCache.Inst.GetFriendCombatTimesByID(this.combatResult.PlayerDatas[1].AvatarData.AvatarID);
			if (friendCombatTimesByID == null)
			{
				Debug.Log("Error!");
			}
			else
			{
				friendCombatTimesByID.Times++;
			}
		}
		else if (this.combatType == _CombatType.COMBAT_WITH_GUILD_MONSTER)
		{
			PlayerCache.Inst.FillGuildWithCombatGuild(this.guild);
			if (this.combatResult.Results[0].IsWinner)
			{
				// A won guild boss fight sets BossRewardID to 1; a loss leaves it unchanged here.
				PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.BossRewardID = 1;
			}
			// The boss status text is built from the second participant's max, original and
			// current HP, plus its avatar ID combined by bitwise OR with a fixed constant.
			PlayerCache.Inst.SetBossString(this.combatResult.GetPlayerCombatAttibute(1).MaxHP, this.combatResult.GetPlayerCombatAttibute(1).OriginalHP, this.combatResult.GetPlayerCombatAttibute(1).HP, (this.combatResult.GetPlayerData(1).AvatarData.AvatarID | 184549376));
		}
		else
		{
			UIPnlMainMenuTop uIModule = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuTop>();
			// Deducts the configured cost by adding its negative; for example, a requirement of 5
			// adds -5.
			uIModule.AddBattlePoint(-ConfigDatabase.gameConstantsConfig.BattlePointRequired);
		}
		// Every combat type except dungeon monster counts one more combat against the opponent's
		// avatar ID; a missing counter is only logged.
		if (this.combatType != _CombatType.COMBAT_WITH_DUNGEON_MONSTER)
		{
			CombatTimes combatTimesByID = PlayerCache.Inst.GetCombatTimesByID(this.combatResult.PlayerDatas[1].AvatarData.AvatarID);
			if (combatTimesByID == null)
			{
				Debug.Log("Error!");
			}
			else
			{
				combatTimesByID.Times++;
			}
		}
		// Spent consumables are subtracted from the player's stock, so 3 of an item with a cost of
		// 1 leaves 2. IDs the player does not hold are skipped.
		using (List<CombatCostConsumable>.Enumerator enumerator2 = this.combatResult.Results[0].CombatCostConsumables.GetEnumerator())
		{
			while (enumerator2.MoveNext())
			{
				CombatCostConsumable current2 = enumerator2.Current;
				Consumable consumableByID = PlayerCache.Inst.MyPlayer.AvatarData.GetConsumableByID(current2.ConsumableID);
				if (consumableByID != null)
				{
					consumableByID.Amount -= current2.Count;
				}
			}
		}
		// Set before ChangeState so that they are already in the context when the battle state is
		// entered.
		PlayerCache.Inst.GameContext.CurrentCombatType = this.combatType;
		PlayerCache.Inst.GameContext.CombatGuid = this.combatGuid;
		// Positional arguments for the battle state: the result, a false flag, the combat GUID and
		// the follower list. QueryCombatRecordResponse builds the same order with true, so keep
		// both in step.
		List<object> list = new List<object>();
		list.Add(this.combatResult);
		list.Add(false);
		list.Add(this.combatGuid);
		list.Add(this.followerList);
		GameMain.Inst.ChangeState(GameState.BATTLE, true, list);
		// Reset to 0 after a combat; QueryOpponentResponse sets it from the server cooldown.
		PlayerCache.Inst.GameContext.RefreshOpponentDelayTime = 0;
		// When the server's title differs, the player's title is updated. A task-complete dialog
		// is then queued naming the dungeon and the title, both found through the instance linked
		// to that title ID.
		if (PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.TitleID != this.titleID)
		{
			PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.TitleID = this.titleID;
			ClientServerCommon.DungeonConfig.InstanceSet.Instance instanceByTitleID = ConfigDatabase.dungeonConfig.InstanceSetProp.GetInstanceByTitleID(this.titleID);
			string dungeonName = ConfigDatabase.stringsConfig.GetString("Dungeon", ConfigDatabase.dungeonConfig.DungeonNameSetProp.GetDungeonNameByID(instanceByTitleID.InstanceID).Name);
			string titleName = ConfigDatabase.stringsConfig.GetString("Dungeon", ConfigDatabase.dungeonConfig.TitleSetProp.GetTitleByTitleID(this.titleID).Text);
			string text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgTaskComplete", "UIDlgTaskComplete_Title_Desc"), dungeonName, titleName);
			// A literal {0} placeholder is prefixed to the already formatted text.
			text = "{0}" + text;
			UIDlgTaskComplete.SpecilEventData data = new UIDlgTaskComplete.SpecilEventData(text, string.Empty, null);
			SysUIEnv sysModule = GameMain.Inst.GetSysModule<SysUIEnv>();
			sysModule.AddShowEvent(new ShowTaskCompleteUIEvent(data));
		}
		// Avatar state counters are decremented and the level index refreshed after every
		// successful combat, whatever its type.
		PlayerCache.Inst.DecreaseAllAvatarStateTimes();
		PlayerCache.Inst.updateMyPlayerLevelIndex();
		return true;
	}
}
