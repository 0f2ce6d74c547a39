/*
 * Adapts the shared QuestSystem to the client. Initialize creates it and registers this module as
 * both its state-change listener and its context bridge, so Initialize must run before
 * AddLocalPlayer. A single local player is registered, and nearly every public method checks
 * LocalPlayerAdded: with no player it returns 0, false or null, otherwise it forwards to that
 * player's goal, achievement or job quest manager. Activation, finish and deactivation callbacks
 * are passed on to subscribed QuestDelegate handlers, and finished quests are queued as
 * task-complete UI events. On the bridge side, finish counts come from the player's VIP setting.
 */
using System.Collections.Generic;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;


public class SysQuest : SysModule, QuestSystem.IQuestStateChangeListener, QuestSystem.IQuestContextBridge
{
    #region SysModule Line

    public SysQuest()
    {
    }

    public override bool Initialize()
    {
        // Listener and bridge are set right after creation, so callbacks and finish-count queries
        // reach this module before any player is added.
        questSystem = new QuestSystem();
        questSystem.StateChangeListener = this;
        questSystem.QuestContextBridge = this;
        return true;
    }

    public override void Dispose()
    {
    }

    public override void Run(object usd)
    {
    }

    public override void OnUpdate()
    {
    }

    public void GoToBuyFacades(object data)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMagicMirror();
    }

    public override void OnGUIUpdate()
    {
    }

    #endregion SysModule Line

    #region IQuestStateChangeListener
    /// <summary>
    /// Subscribers are invoked only when at least one is registered. An empty delegate field is
    /// null, and the check avoids invoking it.
    /// </summary>
    public void OnQuestActived(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
        if (null != questUnlockDelegate)
        {
            questUnlockDelegate(questData);
        }
    }

    /// <summary>
    /// 任务失效移除
    /// </summary>
    public void OnQuestRemoved(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
    }

    public void OnQuestStarted(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
    }

    public void OnQuestUpdated(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
    }

    /// <summary>
    /// Subscribers run first, and then a task-complete UI event is queued with the same quest data.
    /// </summary>
    public void OnQuestFinished(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
        if (null != questFinishDelegate)
        {
            questFinishDelegate(questData);
        }

        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        sysUIEnv.AddShowEvent(new ShowTaskCompleteUIEvent(questData));
    }

    public void OnQuestDoneFinished(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
    }

    public void OnQuestDeactived(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
        if (null != questDeactiveDelegate)
        {
            questDeactiveDelegate(questData);
        }
    }

    public void OnQuestRevived(QuestSystem questSystem, QuestSystem.PlayerData playerData, int questID)
    {
    }

    public void OnQuestRenewed(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
    }

    public void OnQuestReactive(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
    }

    #endregion IQuestStateChangeListener

    #region IQuestContextBridge
    /// <summary>
    /// This bridge supplies no opponent, so the quest system receives null for any level range.
    /// </summary>
    public QuestSystem.RandomOpponentIDAndName GetRandomOpponentIDAndName(int minLevelOffset, int maxLevelOffset)
    {
        return null;
    }

    /// <summary>
    /// Looks up the cached player by the quest player's ID, then chooses the cap by the quest's
    /// FinishCountType. Types 2 to 6 read the VIP setting for the player's VIP level: 2 gives
    /// exchange times per day, 3 normal dungeon times, 4 hero dungeon times, 5 battle-point
    /// purchases and 6 quest-point purchases. Any other type uses the config's FinishCount. For
    /// example, a type-4 quest for a player whose VIP setting has HeroDungeonTimes 5 gets 5.
    /// </summary>
    public int GetFinishCount(QuestSystem questSystem, QuestSystem.PlayerData playerData, QuestSystem.QuestData questData)
    {
        PlayerData myPlayerData = PlayerCache.Inst.GetPlayerByAvtID(playerData.PlayerID);
        if (null != myPlayerData)
        {
            ExchangeConfig.VIPSetting vipSetting = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(myPlayerData.AvatarData.Vip);
            switch (questData.QuestConfig.FinishCountType)
            {
                case 2:
                    {
                        ExchangeConfig.VIPSetting myVipSettingData = ConfigDatabase.exchangeConfig.GetVIPSettingByVIPLevel(myPlayerData.AvatarData.Vip);
                        if (null != myVipSettingData)
                        {
                            return myVipSettingData.InGameExchangeTimesPerDay;
                        }
                        // When no VIP setting is found, type 2 breaks out of the switch and
                        // reaches the final return of 0, which matches the other VIP types.
                        break;
                    }
                case 3:
                    {
                        return null != vipSetting ? vipSetting.NomalDungeonTimes : 0;
                    }
                case 4:
                    {
                        return null != vipSetting ? vipSetting.HeroDungeonTimes : 0;
                    }
                case 5:
                    {
                        return null != vipSetting ? vipSetting.MaxBuyBattlePointCount : 0;
                    }
                case 6:
                    {
                        return null != vipSetting ? vipSetting.MaxBuyQuestPointCount : 0;
                    }
                default:
                    {
                        return questData.QuestConfig.FinishCount;
                    }
            }
        }
        // Also returned when the player is not in the cache.
        return 0;
    }
    #endregion IQuestContextBridge

    #region Public API
    /// <summary>
    /// True once the quest system holds any player; it does not compare against localPlayerID.
    /// </summary>
    private bool LocalPlayerAdded
    {
        get
        {
            return (questSystem != null && questSystem.GetPlayerCount() != 0);
        }
    }
    /// <summary>
    /// Null until a player is registered. Each caller below checks LocalPlayerAdded first, so its
    /// dereference never sees this null.
    /// </summary>
    private QuestSystem.PlayerData LocalPlayerData
    {
        get
        {
            return LocalPlayerAdded ? questSystem.GetPlayerByID(localPlayerID) : null;
        }
    }

    /// <summary>
    /// Only the first call registers a player. Later calls, for example from a second successful
    /// player-data query, are ignored and keep the earlier ID. Calling this before Initialize
    /// fails, because questSystem is still null.
    /// </summary>
    public void AddLocalPlayer(int playerID, int playerLevel)
    {
        if (LocalPlayerAdded)
        {
            return;
        }
        localPlayerID = playerID;
        questSystem.AddPlayer(playerID, playerLevel);
    }

    public void UpdateLocalPlayerLevel(int playerLevel)
    {
        if (!LocalPlayerAdded)
        {
            return;
        }
        LocalPlayerData.UpdatePlayerLevel(playerLevel);
    }

    /// <summary>
    /// Passes the event to the goal-quest manager's ProcessEvent, whereas UpdateGoalQuestEvent
    /// below passes it to UpdateQuest.
    /// </summary>
    public void ProcessGoalQuestEvent(QuestSystem.QuestEvent questEvent)
    {
        if (!LocalPlayerAdded)
        {
            return;
        }
        LocalPlayerData.GoalQuestManager.ProcessEvent(questEvent);
    }

    public int GetCurrentDailyTaskRewardStep()
    {
        if (!LocalPlayerAdded)
        {
            return 0;
        }
        return LocalPlayerData.GoalQuestManager.DailyTaskRewardStep;
    }

    /// <summary>
    /// The increment is local only; SetActiveGoalQuestList later overwrites the step with the value
    /// it is given.
    /// </summary>
    public void IncreaseCurrentDailyTaskReward()
    {
        if (!LocalPlayerAdded)
        {
            return;
        }
        LocalPlayerData.GoalQuestManager.DailyTaskRewardStep++;
    }

    public int GetDailyTaskRewardCount()
    {
        if (!LocalPlayerAdded)
        {
            return 0;
        }
        return LocalPlayerData.GoalQuestManager.GetDailyTaskRewardCount();
    }

    public QuestConfig.DailyTaskReward GetCurrentDailyTaskReward()
    {
        if (!LocalPlayerAdded)
        {
            return null;
        }
        return LocalPlayerData.GoalQuestManager.GetCurrentDailyTaskReward();
    }

    public int GetDailyTaskTotelFinishStep()
    {
        if (!LocalPlayerAdded)
        {
            return 0;
        }
        return LocalPlayerData.GoalQuestManager.GetDailyTaskTotelFinishStep();
    }

    public void UpdateGoalQuestEvent(QuestSystem.QuestEvent questEvent)
    {
        if (!LocalPlayerAdded)
        {
            return;
        }
        LocalPlayerData.GoalQuestManager.UpdateQuest(questEvent);
    }

    public List<QuestSystem.GoalQuestData> GetAllActiveQuest()
    {
        if (!LocalPlayerAdded)
        {
            return null;
        }
        return LocalPlayerData.GoalQuestManager.GetAllActiveQuest();
    }

    /// <summary>
    /// A null list or a missing player leaves the finished set unchanged; otherwise each ID is
    /// added in list order.
    /// </summary>
    public void SetFinishedGoalQuestList(List<int> finishedQuestList)
    {
        if (null == finishedQuestList || !LocalPlayerAdded)
        {
            return;
        }

        foreach (int questID in finishedQuestList)
        {
            LocalPlayerData.GoalQuestManager.AddFinishedQuest(questID);
        }
    }

    public bool IsGoalQuestFinished(int questID)
    {
        if (!LocalPlayerAdded)
        {
            return false;
        }
        return LocalPlayerData.GoalQuestManager.IsQuestFinisned(questID);
    }

    public void DoneFinishGoalQuest(int questID)
    {
        if (!LocalPlayerAdded)
        {
            return;
        }
        LocalPlayerData.GoalQuestManager.DoneFinishActiveQuest(questID);
    }

    /// <summary>
    /// Quests that arrive already finished get a task-complete UI event straight away. The reward
    /// step is overwritten only when the list is non-null and a player exists.
    /// </summary>
    public void SetActiveGoalQuestList(List<WeldaNix.ClientClass.Quest> activeQuestList, int dailyTaskStep)
    {
        if (null == activeQuestList || !LocalPlayerAdded)
        {
            return;
        }

        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        foreach (WeldaNix.ClientClass.Quest quest in activeQuestList)
        {
            QuestSystem.GoalQuestData activeQuest = LocalPlayerData.GoalQuestManager.AddActivedQuest(quest.QuestID, quest.IsNew, quest.CompletePercentage, quest.UserDataInt, quest.UserDataStr);
            if (null != activeQuest && activeQuest.Finished)
            {
                sysUIEnv.AddShowEvent(new ShowTaskCompleteUIEvent(activeQuest));
            }
        }

        LocalPlayerData.GoalQuestManager.DailyTaskRewardStep = dailyTaskStep;
    }

    public int GetActiveGoalQuestCount()
    {
        if (!LocalPlayerAdded)
        {
            return 0;
        }
        return LocalPlayerData.GoalQuestManager.GetActiveQuestCount();
    }

    public int GetNewActiveGoalQuestCount()
    {
        if (!LocalPlayerAdded)
        {
            return 0;
        }
        return LocalPlayerData.GoalQuestManager.GetNewActiveQuestCount();
    }

    public int GetNewActiveGoalQuestCountInJobList()
    {
        if (!LocalPlayerAdded)
        {
            return 0;
        }
        return LocalPlayerData.GoalQuestManager.GetNewActiveQuestCountInJobList();
    }

    public QuestSystem.GoalQuestData GetActiveGoalQuest(int idx)
    {
        if (!LocalPlayerAdded)
        {
            return null;
        }
        return LocalPlayerData.GoalQuestManager.GetActiveQuest(idx);
    }

    /// <summary>
    /// Scans linearly through the index-based accessors and skips null entries. Returns null when
    /// no active quest has the ID, and the cost grows with the active count.
    /// </summary>
    public QuestSystem.GoalQuestData GetActiveGoalQuestByID(int questID)
    {
        if (!LocalPlayerAdded)
        {
            return null;
        }

        int count = GetActiveGoalQuestCount();
        for (int i = 0; i < count; ++i)
        {
            QuestSystem.GoalQuestData data = GetActiveGoalQuest(i);
            if (null == data)
            {
                continue;
            }
            if (data.QuestID == questID)
            {
                return data;
            }
        }
        return null;
    }
    public void AddQuestUnlockDelegate(QuestDelegate del)
    {
        questUnlockDelegate += del;
    }

    public void RemoveQuestUnlockDelegate(QuestDelegate del)
    {
        questUnlockDelegate -= del;
    }

    public void AddQuestDeactiveDelegate(QuestDelegate del)
    {
        questDeactiveDelegate += del;
    }

    public void RemoveQuestDeactiveDelegate(QuestDelegate del)
    {
        questDeactiveDelegate -= del;
    }

    public void RemoveQuestRemovedDelegate(QuestDelegate del)
    {
        questRemoveDelegate -= del;
    }

    public void AddQuestRemovedDelegate(QuestDelegate del)
    {
        questRemoveDelegate += del;
    }

    public void AddQuestFinishedDelegate(QuestDelegate del)
    {
        questFinishDelegate += del;
    }

    public void RemoveQuestFinishedDelegate(QuestDelegate del)
    {
        questFinishDelegate -= del;
    }

    #endregion Public API
    #region Achievement Public API
    private int GetAchievementQuestCount()
    {
        if (!LocalPlayerAdded)
        {
            return 0;
        }
        return LocalPlayerData.AchievementManager.GetActiveQuestCount();
    }

    private QuestSystem.AchievementData GetActiveAchievementQuest(int idx)
    {
        if (!LocalPlayerAdded)
        {
            return null;
        }
        return LocalPlayerData.AchievementManager.GetActiveQuest(idx);
    }

    /// <summary>
    /// Uses the same index scan as GetActiveGoalQuestByID, over the achievement manager.
    /// </summary>
    private QuestSystem.AchievementData GetActiveAchievementQuestByID(int questID)
    {
        if (!LocalPlayerAdded)
        {
            return null;
        }

        int count = GetAchievementQuestCount();
        for (int i = 0; i < count; ++i)
        {
            QuestSystem.AchievementData data = GetActiveAchievementQuest(i);
            if (null == data)
            {
                continue;
            }
            if (data.QuestID == questID)
            {
                return data;
            }
        }
        return null;
    }

    /// <summary>
    /// IDs without an achievement config are ignored. The achievement is added with the config's
    /// FinishCount. If the manager reports it finished, a task-complete UI event is queued and the
    /// entry is removed at once, so this call does not leave a finished achievement active.
    /// </summary>
    public void AddFinishedAchievement(int questID)
    {
        if (!LocalPlayerAdded)
        {
            return;
        }

        QuestConfig.StoryQuest cfg = ConfigDatabase.questConfig.GetAchievementByID(questID);
        if (null == cfg)
        {
            return;
        }

        QuestSystem.AchievementData activeQuest = LocalPlayerData.AchievementManager.AddActiveAchievement(questID, cfg.FinishCount);
        if (null != activeQuest && activeQuest.Finished)
        {
            SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
            sysUIEnv.AddShowEvent(new ShowTaskCompleteUIEvent(activeQuest));
            LocalPlayerData.AchievementManager.RemoveActiveAchievement(activeQuest.QuestID);
        }
    }

    public void RemoveFinishedAchievement(int questID)
    {
        if (!LocalPlayerAdded)
        {
            return;
        }
        LocalPlayerData.AchievementManager.RemoveActiveAchievement(questID);
    }

    #endregion Achievement Public API

    #region Job Quest Public API
    /// <summary>
    /// Returns false both when no player exists and when the quest is not active, so an unknown ID
    /// reads as unfinished.
    /// </summary>
    public bool IsJobQuestFinished(int questID)
    {
        if (!LocalPlayerAdded)
        {
            return false;
        }
        QuestSystem.JobQuestData jobQuest = LocalPlayerData.JobQuestManager.FindActiveQuestData(questID);
        if (null == jobQuest)
        {
            return false;
        }
        return jobQuest.Finished;
    }

    public void SetActiveJobQuestList(List<WeldaNix.ClientClass.Quest> activeQuestList)
    {
        if (null == activeQuestList || !LocalPlayerAdded)
        {
            return;
        }

        foreach (WeldaNix.ClientClass.Quest quest in activeQuestList)
        {
            // CompletePercentage packs two decimal values: the remainder modulo 100 and the
            // quotient by 100. For example, 1203 gives 3 and 12.
            LocalPlayerData.JobQuestManager.AddActiveQuest(quest.QuestID, quest.IsNew, quest.CompletePercentage % 100, quest.CompletePercentage / 100);
        }
    }

    public int GetActiveJobQuestCount()
    {
        if (!LocalPlayerAdded)
        {
            return 0;
        }
        return LocalPlayerData.JobQuestManager.GetActiveQuestCount();
    }

    public int GetNewActiveJobQuestCount()
    {
        if (!LocalPlayerAdded)
        {
            return 0;
        }
        return LocalPlayerData.JobQuestManager.GetNewActiveQuestCount();
    }

    public QuestSystem.JobQuestData GetActiveJobQuest(int idx)
    {
        if (!LocalPlayerAdded)
        {
            return null;
        }
        return LocalPlayerData.JobQuestManager.GetActiveQuest(idx);
    }

    /// <summary>
    /// Returns the lowest ActiveLevel strictly above level among all job quests and the story
    /// quests with DisplayType 2, or -1 when there is none. With level 10 and active levels 5, 12
    /// and 15, the result is 12. MAX_LEVEL serves as the starting bound, so a quest whose
    /// ActiveLevel is 65535 or higher is never picked.
    /// </summary>
    public static int GetMinLevelActiveJobQuestGreaterThenTheLevel(int level)
    {
        int minLevel = MAX_LEVEL;
        for (int i = 0; i < ConfigDatabase.questConfig.GetJobQuestCount(); ++i)
        {
            QuestConfig.JobQuest cfg = ConfigDatabase.questConfig.GetJobQuest(i);
            if (cfg.ActiveLevel > level && cfg.ActiveLevel < minLevel)
            {
                minLevel = cfg.ActiveLevel;
            }
        }

        for (int i = 0; i < ConfigDatabase.questConfig.GetStoryQuestCount(); ++i)
        {
            QuestConfig.StoryQuest cfg = ConfigDatabase.questConfig.GetStoryQuest(i);
            if (cfg.DisplayType != 2)
            {
                continue;
            }
            if (cfg.ActiveLevel > level && cfg.ActiveLevel < minLevel)
            {
                minLevel = cfg.ActiveLevel;
            }
        }

        return minLevel == MAX_LEVEL ? -1 : minLevel;
    }

    /// <summary>
    /// Runs the same search over every story quest, with no DisplayType filter.
    /// </summary>
    public static int GetMinLevelActiveStoryQuestGreaterThenTheLevel(int level)
    {
        int minLevel = MAX_LEVEL;
        for (int i = 0; i < ConfigDatabase.questConfig.GetStoryQuestCount(); ++i)
        {
            QuestConfig.StoryQuest cfg = ConfigDatabase.questConfig.GetStoryQuest(i);
            if (cfg.ActiveLevel > level && cfg.ActiveLevel < minLevel)
            {
                minLevel = cfg.ActiveLevel;
            }
        }
        return minLevel == MAX_LEVEL ? -1 : minLevel;
    }

    /// <summary>
    /// Uses the same index scan as GetActiveGoalQuestByID, over the job quest manager.
    /// </summary>
    public QuestSystem.JobQuestData GetActiveJobQuestByID(int questID)
    {
        if (!LocalPlayerAdded)
        {
            return null;
        }

        int count = GetActiveJobQuestCount();
        for (int i = 0; i < count; ++i)
        {
            QuestSystem.JobQuestData data = GetActiveJobQuest(i);
            if (null == data)
            {
                continue;
            }
            if (data.QuestID == questID)
            {
                return data;
            }
        }
        return null;
    }
    #endregion Job Quest Public API
    #region Process Quest Event API
    private QuestDelegate questDeactiveDelegate;
    /// <summary>
    /// Handlers receive the base QuestData; the Add and Remove methods combine them into the
    /// multicast fields with += and -=.
    /// </summary>
    public delegate void QuestDelegate(QuestSystem.QuestData questData);
    private QuestDelegate questRemoveDelegate;
    private QuestDelegate questUnlockDelegate;
    private QuestDelegate questFinishDelegate;
    #endregion Process Quest Event API

    #region Private Member
    /// <summary>
    /// Starting bound for the level searches. The searches return -1 in place of this value.
    /// </summary>
    const int MAX_LEVEL = 65535;
    /// <summary>
    /// Set by the first AddLocalPlayer call and used by LocalPlayerData to fetch the player.
    /// </summary>
    private int localPlayerID;
    private QuestSystem questSystem;
    #endregion Private Member
}
