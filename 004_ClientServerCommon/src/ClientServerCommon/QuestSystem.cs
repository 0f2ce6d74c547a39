/*
 * Tracks each player's progress in three kinds of quests: job quests, goal (story) quests and
 * achievements. Quest definitions come from ConfigDatabase.questConfig. QuestSystem keeps one
 * PlayerData per player ID, and each PlayerData owns a JobQuestManager, a GoalQuestManager and an
 * AchievementManager. Level changes go through PlayerData.UpdatePlayerLevel, and game events
 * arrive as a QuestEvent through PlayerData.ProcessEvent. The managers match event parameters
 * against configured conditions, advance CurrentStep, and keep finished quest IDs in sorted lists
 * searched by binary search. Changes are reported through the optional IQuestStateChangeListener.
 * Non-fixed finish counts come from IQuestContextBridge, which each quest captures when it is
 * created.
 */
using System;
using System.Collections.Generic;
namespace ClientServerCommon
{
    public class QuestSystem
    {
        /// <summary>
        /// Read from the owning QuestSystem each time a manager reports a change. Most call sites
        /// skip the notification when it is null, but GoalQuestManager.DoGoalQuestAction
        /// dereferences it directly, so it must be set whenever a quest with a random-opponent
        /// action is activated or reset.
        /// </summary>
        private IQuestStateChangeListener    stateChangeListener;
        /// <summary>
        /// Copied into every QuestData when it is created. It must therefore be assigned before
        /// AddPlayer: the JobQuestManager constructor creates quests at that moment, and changing
        /// it later does not affect quests that already exist.
        /// </summary>
        private IQuestContextBridge         questContextBridge;

        public IQuestStateChangeListener StateChangeListener { get { return stateChangeListener; } set { stateChangeListener = value; } }
        public IQuestContextBridge QuestContextBridge { get { return questContextBridge; } set { questContextBridge = value; } }

        /// <summary>
        /// Input to the managers' ProcessEvent. It carries the player ID, an event type matched
        /// against each quest's FinishType, and an int-to-int parameter table matched against quest
        /// conditions.
        /// </summary>
        public class QuestEvent
        {
            private int playerID;
            private int eventType;

            /// <summary>
            /// Created only by the first AddParam call. Until then ContainsParam answers false and
            /// GetParam cannot be used.
            /// </summary>
            private Dictionary<int, int> parameters = null;
            public QuestEvent(int playerID, int eventType)
            {
                this.playerID = playerID;
                this.eventType = eventType;
            }

            public int PlayerID { get { return playerID; } }
            public int EventType { get { return eventType; } set { eventType = value;} }

            /// <summary>
            /// Stores the value under the raw type as key, with no ComposeType call. Dictionary.Add
            /// throws if the same key is added twice on one event.
            /// </summary>
            public void AddParam(int type, int value)
            {
                if(parameters == null)
                {
                    parameters = new Dictionary<int,int>();
                }
                parameters.Add(type, value);
            }

            /// <summary>
            /// Stores under the key that QuestConfig.Condition.ComposeType builds from type and
            /// subType. ContainsParam and GetParam build their keys the same way, so conditions
            /// look values up through this overload's key form.
            /// </summary>
            public void AddParam(int type, int subType, int value)
            {
                if (parameters == null)
                {
                    parameters = new Dictionary<int, int>();
                }
                parameters.Add(QuestConfig.Condition.ComposeType(type, subType), value);
            }

            public bool ContainsParam(int type, int subType)
            {
                if (parameters == null)
                    return false;
                return parameters.ContainsKey(QuestConfig.Condition.ComposeType(type, subType));
            }

            /// <summary>
            /// Precondition: ContainsParam(type, subType) must be true. With no parameters the
            /// dictionary is null, and with a missing key the indexer throws. Both ProcessEvent
            /// loops and UpdateQuest check ContainsParam first.
            /// </summary>
            public int GetParam(int type, int subType)
            {
                return parameters[QuestConfig.Condition.ComposeType(type, subType)];
            }
        }

        /// <summary>
        /// Plain result holder returned by IQuestStateChangeListener.GetRandomOpponentIDAndName.
        /// DoGoalQuestAction copies its fields into a goal quest's UserDataInt and UserDataStr.
        /// </summary>
        public class RandomOpponentIDAndName
        {
            public int opponentID;
            public string opponentName;
        }

        /// <summary>
        /// Shared progress record for every quest kind. It holds the quest ID, the step counter
        /// compared against FinishCount, the new flag, the config entry, and the context needed to
        /// ask the bridge for a dynamic finish count. Instances are built only through the
        /// subclasses' Create methods, which fill fields via SetQuestData.
        /// </summary>
        public class QuestData
        {
            private int   questID;
            private int   currentStep;
            private bool  isNew;

            protected QuestConfig.NormalQuest questCfg;

            private bool    removing;
            private QuestSystem questSystem;
            private PlayerData playerData;
            private IQuestContextBridge questContextBridge;

            /// <summary>
            /// These defaults stay in place unless the caller supplies user data or a
            /// random-opponent action replaces them. GetQuestCondition feeds them into conditions
            /// of type UserDataInt and UserDataStr.
            /// </summary>
            private int     userDataInt = 999999;
            private string  userDataStr = "userDataStr";

            /// <summary>
            /// Static and protected so each subclass Create method can fill the private base fields
            /// after constructing its own type. The subclass then sets its extra fields, such as
            /// progress or enabled.
            /// </summary>
            protected static void SetQuestData(QuestData questData, int questID, bool newQuest, int currentStep, QuestConfig.NormalQuest questCfg, IQuestContextBridge questContextBridge, QuestSystem questSystem, PlayerData playerData)
            {
                questData.questID = questID;
                questData.isNew = newQuest;
                questData.currentStep = currentStep;
                questData.questCfg = questCfg;
                questData.questContextBridge = questContextBridge;
                questData.questSystem = questSystem;
                questData.playerData = playerData;
            }

            public int QuestID { get { return questID; } }

            public int UserDataInt { get { return userDataInt; } set { userDataInt = value; } }
            public string UserDataStr { get { return userDataStr; } set { userDataStr = value; } }

            public int CurrentStep { get { return currentStep; } set { currentStep = value; } }
            public bool IsNew { get { return isNew; } set { isNew = value; } }
            public QuestConfig.NormalQuest QuestConfig { get { return questCfg; } }
            /// <summary>
            /// Step 0 means no matching event has counted yet. GoalQuestManager.ProcessEvent relies
            /// on this to fire OnQuestStarted on the first step only.
            /// </summary>
            public bool Started { get { return currentStep != 0; } }
            public bool Finished
            { 
                get
                {
                    // Example: with FinishCount 3, steps 0, 1 and 2 are unfinished and step 3 or
                    // more is finished. A FinishCount of 0 makes a quest count as finished from
                    // the start.
                    return currentStep >= FinishCount;
                }
            }
            public int FinishCount
            {
                get
                {
                    // Only the Value type returns the config's own number. Every other type asks
                    // the captured IQuestContextBridge on each read, so the result can change
                    // between reads and needs a non-null bridge.
                    switch (questCfg.FinishCountType)
                    {
                        case ClientServerCommon.QuestConfig._FinishCountType.Value:
                            return questCfg.FinishCount;
                    }
                    return questContextBridge.GetFinishCount(questSystem, playerData, this);
                }
            }

            /// <summary>
            /// Set by DoneFinishActiveQuest while GoalQuestManager is inside ProcessEvent.
            /// ClearRemovingQuest then drops flagged entries after the event loop, so the list is
            /// not shortened while it is being walked by index.
            /// </summary>
            public bool Removing { get { return removing; } set { removing = value; } }
        }

        /// <summary>
        /// Job quest record with an extra progress counter. It is created by JobQuestManager and is
        /// not fed events by PlayerData.ProcessEvent.
        /// </summary>
        public class JobQuestData : QuestData
        {
            private int progress;

            /// <summary>
            /// Returns null when no job quest config exists for the ID. Callers treat null as "not
            /// added".
            /// </summary>
            public static JobQuestData Create(int questID, bool newQuest, int progress, int currentStep, IQuestContextBridge questContextBridge, QuestSystem questSystem, PlayerData playerData)
            {
                QuestConfig.JobQuest questCfg = ConfigDatabase.questConfig.GetJobQuestByID(questID);
                if (questCfg == null)
                    return null;

                JobQuestData jobQuestData = new JobQuestData();
                SetQuestData(jobQuestData, questID, newQuest, currentStep, questCfg, questContextBridge, questSystem, playerData);
                jobQuestData.progress = progress;

                return jobQuestData;
            }

            public JobQuestData()
            {
            }

            /// <summary>
            /// Hides the base QuestConfig property with the JobQuest view of the same config. The
            /// cast cannot fail for objects built by Create, which only stores a JobQuest.
            /// </summary>
            public QuestConfig.JobQuest QuestConfig { get { return questCfg as QuestConfig.JobQuest; } }
            public int Progress
            {
                get
                {
                    return progress;
                }
                set
                {
                    progress = value;
                }
            }
        }

        /// <summary>
        /// Goal (story) quest record with an Enabled flag. Event-quest configs start disabled, and
        /// RemoveAllInactiveEventQuests deletes entries that are still disabled.
        /// </summary>
        public class GoalQuestData : QuestData
        {
            private bool enabled;
            public static GoalQuestData Create(int questID, bool newQuest, int currentStep, IQuestContextBridge questContextBridge, QuestSystem questSystem, PlayerData playerData)
            {
                QuestConfig.StoryQuest questCfg = ConfigDatabase.questConfig.GetStoryQuestByID(questID);
                if (questCfg == null)
                    return null;

                GoalQuestData goalQuestData = new GoalQuestData();
                SetQuestData(goalQuestData, questID, newQuest, currentStep, questCfg, questContextBridge, questSystem, playerData);
                // Example: a config with EventQuest true yields Enabled false, so the quest only
                // survives RemoveAllInactiveEventQuests once AddEventQuest enables it.
                goalQuestData.enabled = !goalQuestData.QuestConfig.EventQuest;

                return goalQuestData;
            }

            public QuestConfig.StoryQuest QuestConfig { get { return questCfg as QuestConfig.StoryQuest; } }
            public bool Enabled { get { return enabled; } set { enabled = value; } }
        }

        public class AchievementData : QuestData
        {
            /// <summary>
            /// IsNew is always passed as true. A missing StoryQuest config gives null.
            /// </summary>
            public static AchievementData Create(int questID, int currentStep, IQuestContextBridge questContextBridge, QuestSystem questSystem, PlayerData playerData)
            {
                QuestConfig.StoryQuest questCfg = ConfigDatabase.questConfig.GetStoryQuestByID(questID);
                if (questCfg == null)
                    return null;

                AchievementData goalQuestData = new AchievementData();
                SetQuestData(goalQuestData, questID, true, currentStep, questCfg, questContextBridge, questSystem, playerData);

                return goalQuestData;
            }

            public QuestConfig.StoryQuest QuestConfig { get { return questCfg as QuestConfig.StoryQuest; } }
        }

        /// <summary>
        /// Holds the player's job quests in a list searched linearly by ID. It fills the list on
        /// construction, using a window of levels ending at the current level.
        /// </summary>
        public class JobQuestManager
        {
            PlayerData playerData;
            QuestSystem questSystem;

            private List<JobQuestData> activeQuestList = new List<JobQuestData>();
            

            public JobQuestManager(PlayerData playerData, QuestSystem questSystem)
            {
                this.playerData = playerData;
                this.questSystem = questSystem;

                Intialize();
            }

            /// <summary>
            /// Walks the last DeactiveJobQuestLevel levels up to the player's level. Example: level
            /// 10 with DeactiveJobQuestLevel 3 visits levels 8, 9 and 10. Each job-type config
            /// activated at those levels is added as new at progress 0 and step 0. It runs from the
            /// constructor, so playerData.Level must already be set, which the PlayerData
            /// constructor does before creating managers. No listener calls are made here.
            /// </summary>
            protected void Intialize()
            {
                for (int level = playerData.Level - ConfigDatabase.questConfig.DeactiveJobQuestLevel + 1; level <= playerData.Level; level++)
                {
                    int questCount = ConfigDatabase.questConfig.GetQuestCountByActiveLevel(level);
                    for (int j = 0; j < questCount; j++)
                    {
                        QuestConfig.Quest questCfg = ConfigDatabase.questConfig.GetQuestByActiveLevel(level, j);
                        if (questCfg == null || questCfg.Type != QuestConfig._Type.Job)
                            continue;
                        AddActiveQuest(questCfg.ID, true, 0, 0);
                    }
                }
            }

            public int GetActiveQuestCount()
            {
                return activeQuestList.Count;
            }

            public JobQuestData GetActiveQuest(int idx)
            {
                return activeQuestList[idx];
            }

            /// <summary>
            /// On an ID already in the list, the existing record is overwritten with the given new
            /// flag, progress and step, and returned; no duplicate is added. Otherwise a new record
            /// is created and appended. The result is null only when the config is missing.
            /// </summary>
            public JobQuestData AddActiveQuest(int questID, bool newQuest, int progress, int currentStep)
            {
                JobQuestData questData = FindActiveQuestData(questID);
                if (questData != null)
                {
                    questData.IsNew = newQuest;
                    questData.Progress = progress;
                    questData.CurrentStep = currentStep;
                    return questData;
                }

                questData = JobQuestData.Create(questID, newQuest, progress, currentStep, questSystem.QuestContextBridge, questSystem, playerData);
                if (questData != null)
                {
                    activeQuestList.Add(questData);
                }
                return questData;
            }

            /// <summary>
            /// Handles only gained levels, from playerOldLevel + 1 through playerLevel. Example:
            /// going from 4 to 6 scans levels 5 and 6, and a level decrease scans nothing. Each job
            /// config found is added or reset to new at step 0, then reported as activated.
            /// </summary>
            public void UpdatePlayerLevel(int playerLevel, int playerOldLevel)
            {                
                for(int i = playerOldLevel + 1; i <= playerLevel; i++)
                {
                    int questCount = ConfigDatabase.questConfig.GetQuestCountByActiveLevel(i);
                    for(int j = 0; j < questCount; j++)
                    {
                        QuestConfig.Quest questCfg = ConfigDatabase.questConfig.GetQuestByActiveLevel(i, j);
                        if (questCfg == null || questCfg.Type != QuestConfig._Type.Job)continue;
                        QuestData questData = AddActiveQuest(questCfg.ID, true, 0, 0);
                        // A null result (missing config) ends the whole method, so later configs
                        // and later levels in this call are not scanned.
                        if (questData == null)
                            return;
                        if (questData != null && questSystem.stateChangeListener != null)
                        {
                            questSystem.stateChangeListener.OnQuestActived(questSystem, playerData, questData);
                        }
                    }
                }
            }

            public JobQuestData FindActiveQuestData(int questID)
            {
                foreach (JobQuestData questData in activeQuestList)
                {
                    if (questData.QuestID == questID)
                    {
                        return questData;
                    }
                }
                return null;
            }

            /// <summary>
            /// Counts records still flagged new whose config is shown in the job list. Job quests
            /// shown elsewhere are ignored even when new.
            /// </summary>
            public int GetNewActiveQuestCount()
            {
                int count = 0;
                foreach(JobQuestData questData in activeQuestList)
                {
                    if(questData.IsNew && questData.QuestConfig.DisplayType == QuestConfig._DisplayType.JobList)
                    {
                        ++count;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Manages a player's goal (story) quests. It keeps an unordered list of active quests and
        /// a sorted list of finished IDs, and a quest can sit in both lists between finishing and
        /// DoneFinishActiveQuest. It also tracks the daily-task reward index. Events advance quests
        /// in ProcessEvent, which then activates newly qualifying quests through UpdateQuest.
        /// </summary>
        public class GoalQuestManager
        {
            /// <summary>
            /// Index into the configured daily task rewards. It is reset to 0 by
            /// ResetAllDailyQuests and advanced only through the public setter.
            /// </summary>
            private int dailyTaskRewardStep;
            PlayerData playerData;
            QuestSystem questSystem;

            private List<int> finishedQuestIDList = new List<int>();
            private List<GoalQuestData> activeQuestList = new List<GoalQuestData>();

            public GoalQuestManager(PlayerData playerData, QuestSystem questSystem)
            {
                this.playerData = playerData;
                this.questSystem = questSystem;
            }

            public int DailyTaskRewardStep { get { return dailyTaskRewardStep; } set { dailyTaskRewardStep = value; } }
            /// <summary>
            /// Returns null once the index reaches the configured count. Example: with 3 rewards,
            /// steps 0 to 2 return a reward and step 3 returns null.
            /// </summary>
            public QuestConfig.DailyTaskReward GetCurrentDailyTaskReward()
            {
                if (dailyTaskRewardStep >= ConfigDatabase.questConfig.GetDailyTaskRewardsCount())
                    return null;
                return ConfigDatabase.questConfig.GetDailyTaskRewardsByIndex(dailyTaskRewardStep);
            }
            public int GetDailyTaskRewardCount()
            {
                return ConfigDatabase.questConfig.GetDailyTaskRewardsCount();
            }
            /// <summary>
            /// Sums CurrentStep over active quests flagged IsDailyTask. Example: daily tasks at
            /// steps 2 and 3 give 5. Finished daily tasks stay active, because ProcessEvent never
            /// moves them to the finished list, so their steps keep counting.
            /// </summary>
            public int GetDailyTaskTotelFinishStep()
            {
                int totalCount = 0;
                foreach (GoalQuestData questData in activeQuestList)
                {
                    if (questData.QuestConfig.IsDailyTask)
                        totalCount += questData.CurrentStep;
                }
                return totalCount;
            }

            public int GetFinishedQuestCount()
            {
                return finishedQuestIDList.Count;
            }

            public int GetFinishedQuestID(int idx)
            {
                return finishedQuestIDList[idx];
            }

            /// <summary>
            /// Sorting after every insert keeps the list valid for the BinarySearch in
            /// IsQuestFinisned. A repeated ID is ignored, so each ID appears at most once.
            /// </summary>
            public void AddFinishedQuest(int questID)
            {
                if (IsQuestFinisned(questID)) return;
                finishedQuestIDList.Add(questID);
                finishedQuestIDList.Sort();
            }

            public bool IsQuestFinisned(int questID)
            {
                return finishedQuestIDList.BinarySearch(questID) >= 0;
            }


            public int GetActiveQuestCount()
            {
                return activeQuestList.Count;
            }

            public GoalQuestData GetActiveQuest(int idx)
            {
                return activeQuestList[idx];
            }

            /// <summary>
            /// Returns the manager's own list, not a copy, so callers that add or remove entries
            /// change the manager's state directly.
            /// </summary>
            public List<GoalQuestData> GetAllActiveQuest() { return activeQuestList; }

            public bool IsQuestActived(int questID)
            {
                return FindActiveQuestData(questID) != null;
            }

            /// <summary>
            /// Applies the given user data only when a new record was actually created. If the
            /// quest is already active, the inner overload returns null and nothing changes.
            /// </summary>
            public GoalQuestData AddActivedQuest(int questID, bool newQuest, int currentStep, int userDataInt, string userDataStr)
            {
                GoalQuestData questData = AddActivedQuest(questID, newQuest, currentStep);
                if (questData == null)
                    return null;

                questData.UserDataInt = userDataInt;
                questData.UserDataStr = userDataStr;

                return questData;
            }

            public void DoAllGoalQuestAction()
            {
                foreach (GoalQuestData questData in activeQuestList)
                {
                    DoGoalQuestAction(questData);
                }
            }

            /// <summary>
            /// Runs the Active-phase actions of one quest. Only GetUserDataIntAndStr with the
            /// RandomOpponentIDAndName kind has an effect: it asks the listener for an opponent and
            /// stores the opponent's ID and name as the quest's user data, which later fills
            /// UserDataInt and UserDataStr conditions. A null answer leaves the previous user data.
            /// Other action types are skipped.
            /// </summary>
            public void DoGoalQuestAction(GoalQuestData questData)
            {
                for (int i = 0; i < questData.QuestConfig.GetActionCount(QuestConfig._PhaseType.Active); ++i )
                {
                    QuestConfig.Quest.Action action = questData.QuestConfig.GetAction(QuestConfig._PhaseType.Active, i);
                    switch (action.Type)
                    {
                        case QuestConfig.Quest.Action._Type.GetUserDataIntAndStr:
                            {
                                QuestConfig.Quest.Action_GetUserDataIntAndStr actionGetUserDataIntAndStr = action as QuestConfig.Quest.Action_GetUserDataIntAndStr;
                                if (actionGetUserDataIntAndStr.UserDataIntAndStrType == QuestConfig.Quest.Action_GetUserDataIntAndStr._UserDataIntAndStrType.RandomOpponentIDAndName)
                                {
                                    RandomOpponentIDAndName opponentIDAndName = questSystem.stateChangeListener.GetRandomOpponentIDAndName(0, 2);
                                    if (opponentIDAndName != null)
                                    {
                                        questData.UserDataInt = opponentIDAndName.opponentID;
                                        questData.UserDataStr = opponentIDAndName.opponentName;
                                    }
                                }
                            }
                            break;
                    }
                }
            }

            /// <summary>
            /// Unlike JobQuestManager.AddActiveQuest, an already-active ID yields null and the
            /// existing record is left untouched. Callers use null to mean "nothing new was added".
            /// Null is also returned when the config is missing.
            /// </summary>
            public GoalQuestData AddActivedQuest(int questID, bool newQuest, int currentStep)
            {
                GoalQuestData questData = FindActiveQuestData(questID);
                if (questData != null) return null;
                questData = GoalQuestData.Create(questID, newQuest, currentStep, questSystem.QuestContextBridge, questSystem, playerData);
                if (questData == null)
                    return null;
                activeQuestList.Add(questData);
                return questData;
            }

            /// <summary>
            /// Brings an event quest into the active, enabled state and returns it, or returns null
            /// when it cannot be active. With newEvent true it restarts the quest: a finished quest
            /// is taken off the finished list, an active one is reset to step 0, and otherwise the
            /// quest is created. With newEvent false an active quest is only re-enabled. Each path
            /// checks eligibility with event quests allowed and reports a different listener
            /// callback.
            /// </summary>
            public GoalQuestData AddEventQuest(int questID, bool newEvent)
            {
                if (newEvent)
                {
                    if (IsQuestFinisned(questID))
                    {
                        // The ID leaves the finished list whether or not the quest can be
                        // activated now. A later level or condition change can therefore activate
                        // it again.
                        finishedQuestIDList.Remove(questID);

                        if (CheckIfQuestCanBeActive(questID, false))
                        {
                            GoalQuestData questData = AddActivedQuest(questID, true, 0);
                            if (questData != null)
                            {
                                questData.Enabled = true;
                                if (questSystem.stateChangeListener != null)
                                {
                                    questSystem.stateChangeListener.OnQuestReactive(questSystem, playerData, questData);
                                }
                            }
                            // This can still be null if the quest was somehow already active,
                            // because AddActivedQuest refuses duplicates. In that case no
                            // reactivation is reported.
                            return questData;
                        }
                        else
                        {
                            if (questSystem.stateChangeListener != null)
                            {
                                // Only the ID is reported here, because no record exists. The
                                // quest is no longer finished but is not active either.
                                questSystem.stateChangeListener.OnQuestRevived(questSystem, playerData, questID);
                            }
                        }
                        return null;
                    }

                    GoalQuestData activeGoalQuestData = FindActiveQuestData(questID);
                    if (activeGoalQuestData != null)
                    {
                        // CheckIfQuestCanBeActive does not test whether the quest is already
                        // active, so an active quest passes when its level window, predecessor and
                        // conditions still hold.
                        if (CheckIfQuestCanBeActive(questID, false))
                        {
                            activeGoalQuestData.IsNew = true;
                            activeGoalQuestData.CurrentStep = 0;
                            activeGoalQuestData.Enabled = true;
                            if (questSystem.stateChangeListener != null)
                            {
                                questSystem.stateChangeListener.OnQuestRenewed(questSystem, playerData, activeGoalQuestData);
                            }
                            return activeGoalQuestData;
                        }
                        else
                        {
                            // Ineligible active event quests are removed outright instead of being
                            // left disabled. The listener receives the removed record.
                            RemoveActivedQuest(questID);
                            if (activeGoalQuestData != null && questSystem.stateChangeListener != null)
                            {
                                questSystem.stateChangeListener.OnQuestDeactived(questSystem, playerData, activeGoalQuestData);
                            }
                        }
                        return null;
                    }

                    if (!CheckIfQuestCanBeActive(questID, false))
                        return null;

                    GoalQuestData questData2 = AddActivedQuest(questID, true, 0);
                    if (questData2 == null)
                        return null;

                    questData2.Enabled = true;
                    if (questData2 != null && questSystem.stateChangeListener != null)
                    {
                        questSystem.stateChangeListener.OnQuestActived(questSystem, playerData, questData2);
                    }

                    return questData2;
                }
                else
                {
                    // A repeat of an ongoing event: an active quest is re-enabled without
                    // resetting progress and without any listener call.
                    GoalQuestData activeGoalQuestData = FindActiveQuestData(questID);
                    if (activeGoalQuestData != null)
                    {
                        activeGoalQuestData.Enabled = true;
                        return activeGoalQuestData;
                    }

                    if (!CheckIfQuestCanBeActive(questID, false))
                        return null;

                    GoalQuestData questData = AddActivedQuest(questID, true, 0);
                    if (questData == null)
                        return null;

                    questData.Enabled = true;
                    if (questData != null && questSystem.stateChangeListener != null)
                    {
                        questSystem.stateChangeListener.OnQuestActived(questSystem, playerData, questData);
                    }

                    return questData;
                }
            }

            /// <summary>
            /// Removes only the first entry with this ID and returns it, or null when none matched.
            /// Callers here ignore the returned value.
            /// </summary>
            private GoalQuestData RemoveActivedQuest(int questID)
            {
                for (int i = 0; i < activeQuestList.Count; ++i)
                {
                    GoalQuestData activeQuestData = activeQuestList[i];
                    if (activeQuestData.QuestID == questID)
                    {
                        activeQuestList.RemoveAt(i);
                        return activeQuestData;
                    }
                }
                return null;
            }

            /// <summary>
            /// Drops every quest whose Enabled is false, notifying the listener before each
            /// removal. Event-quest configs start disabled in GoalQuestData.Create, so they are
            /// deleted unless AddEventQuest enabled them. Decrementing i after the removal keeps
            /// the loop on the entry that shifted into slot i.
            /// </summary>
            public void RemoveAllInactiveEventQuests()
            {
                for (int i = 0; i < activeQuestList.Count; ++i)
                {
                    GoalQuestData activeQuestData = activeQuestList[i];
                    if (!activeQuestData.Enabled)
                    {
                        if (activeQuestData != null && questSystem.stateChangeListener != null)
                        {
                            questSystem.stateChangeListener.OnQuestDeactived(questSystem, playerData, activeQuestData);
                        }
                        activeQuestList.Remove(activeQuestData);
                        --i;
                    }
                }
            }

            /// <summary>
            /// Applies a daily reset in two passes. Active quests with ResetType Daily go back to
            /// new at step 0, their actions rerun and OnQuestRenewed fires. Finished quests with
            /// ResetType Daily then leave the finished list, are activated again, get their actions
            /// run and fire OnQuestReactive. Re-added quests are appended after the first pass has
            /// already ended, so each quest is reported only once.
            /// </summary>
            public void ResetAllDailyQuests()
            {
                dailyTaskRewardStep = 0;

                // reset all daily task
                for (int i = 0; i < activeQuestList.Count; ++i)
                {
                    GoalQuestData activeQuestData = activeQuestList[i];
                    if (activeQuestData.QuestConfig.ResetType == QuestConfig._ResetType.Daily)
                    {
                        activeQuestData.IsNew = true;
                        activeQuestData.CurrentStep = 0;
                        DoGoalQuestAction(activeQuestData);
                        if (activeQuestData != null && questSystem.stateChangeListener != null)
                        {
                            questSystem.stateChangeListener.OnQuestRenewed(questSystem, playerData, activeQuestData);
                        }
                    }
                }
                // reset all finished daily task
                for (int i = 0; i < finishedQuestIDList.Count; ++i )
                {
                    // Finished IDs with no StoryQuest config are skipped and remain finished.
                    QuestConfig.StoryQuest storyQuestCfg = ConfigDatabase.questConfig.GetStoryQuestByID(finishedQuestIDList[i]);
                    if (storyQuestCfg != null && storyQuestCfg.ResetType == QuestConfig._ResetType.Daily)
                    {
                        // RemoveAt keeps the remaining IDs sorted. The decrement revisits the
                        // index that now holds the next ID.
                        finishedQuestIDList.RemoveAt(i);
                        --i;

                        // Reactivation here skips CheckIfQuestCanBeActive, so level windows and
                        // conditions are not rechecked for daily quests.
                        GoalQuestData questData = AddActivedQuest(storyQuestCfg.ID, true, 0);
                        if (questData == null)
                            continue;
                        DoGoalQuestAction(questData);
                        if (questData != null && questSystem.stateChangeListener != null)
                        {
                            questSystem.stateChangeListener.OnQuestReactive(questSystem, playerData, questData);
                        }
                    }
                }
            }

            /// <summary>
            /// For each gained level, it first tries to activate story quests whose active level is
            /// that level, then tries to close those whose inactive level is that level. Activation
            /// goes through TryToActiveQuest, which excludes event quests. A level decrease visits
            /// no levels.
            /// </summary>
            public void UpdatePlayerLevel(int playerLevel, int playerOldLevel)
            {
                for (int i = playerOldLevel + 1; i <= playerLevel; i++)
                {
                    int questCount = ConfigDatabase.questConfig.GetQuestCountByActiveLevel(i);
                    for (int j = 0; j < questCount; j++)
                    {
                        QuestConfig.Quest questCfg = ConfigDatabase.questConfig.GetQuestByActiveLevel(i, j);
                        if (questCfg == null || questCfg.Type != QuestConfig._Type.StoryQuest) continue;
                        TryToActiveQuest(questCfg.ID);
                    }
                    questCount = ConfigDatabase.questConfig.GetQuestCountByInactiveLevel(i);
                    for (int j = 0; j < questCount; j++)
                    {
                        QuestConfig.Quest questCfg = ConfigDatabase.questConfig.GetQuestByInactiveLevel(i, j);
                        if (questCfg == null || questCfg.Type != QuestConfig._Type.StoryQuest) continue;
                        TryToCloseQuest(questCfg.ID);
                    }
                }
            }

            

            // Get the condition of quest, and do user data change
            private QuestConfig.Condition GetQuestCondition(GoalQuestData questData, int lifeID, int idx)
            {
                // The condition object is taken from the quest config, and its value is
                // overwritten in place before it is returned. For UserDataInt and UserDataStr
                // types this lets one config compare against per-quest data, such as the opponent
                // chosen by DoGoalQuestAction. All other types keep their configured values.
                QuestConfig.Condition condition = questData.QuestConfig.GetCondition(lifeID, idx);
                if(condition.Type == QuestConfig._ConditionType.UserDataInt)
                {
                    condition.IntValue = questData.UserDataInt;
                }
                else if(condition.Type == QuestConfig._ConditionType.UserDataStr)
                {
                    condition.StrValue = questData.UserDataStr;
                }
                return condition;                
            }

            /// <summary>
            /// True only while ProcessEvent walks the active list. DoneFinishActiveQuest reads it
            /// to decide between flagging a quest and removing it at once.
            /// </summary>
            bool processingEvent = false;
            /// <summary>
            /// Advances every active, unfinished quest whose FinishType equals the event type and
            /// whose Finish-phase conditions all hold against the event's parameters. A condition
            /// whose parameter is missing fails, and a quest with no conditions always advances.
            /// Example: FinishCount 3 at step 2 moves to 3; it fires Updated, becomes Finished, is
            /// added to the finished list and fires Finished. It stays active until
            /// DoneFinishActiveQuest. Afterwards, flagged quests are cleared and UpdateQuest
            /// activates quests that the same event now qualifies.
            /// </summary>
            public void ProcessEvent(QuestEvent questEvent)
            {
                processingEvent = true;

                // The count is cached, so quests appended during the loop, for example follow
                // quests activated from a listener calling DoneFinishActiveQuest, are not matched
                // against this event.
                int activeQuestCount = activeQuestList.Count;
                for (int i = 0; i < activeQuestCount; ++i)
                {
                    GoalQuestData activeQuestData = activeQuestList[i];
                    if (activeQuestData.QuestConfig.FinishType != questEvent.EventType) continue;
                    if (activeQuestData.Finished) continue;

                    bool questStepUpdated = true;
                    for (int j = 0; j < activeQuestData.QuestConfig.GetConditionCount(QuestConfig._PhaseType.Finish); ++j)
                    {
                        QuestConfig.Condition condition = GetQuestCondition(activeQuestData, QuestConfig._PhaseType.Finish, j);
                        if (!questEvent.ContainsParam(condition.Type, condition.SubType))
                        {
                            questStepUpdated = false;
                        }
                        else
                        {
                            questStepUpdated = QuestConfig.CompareConditionValue(condition, questEvent.GetParam(condition.Type, condition.SubType));
                        }
                        if (!questStepUpdated)
                            break;
                    }
                    if (!questStepUpdated)
                        continue;

                    // Read before the increment: a quest at step 0 is about to make its first
                    // step, so OnQuestStarted fires once, ahead of OnQuestUpdated.
                    bool questStarted = !activeQuestData.Started;

                    ++activeQuestData.CurrentStep;

                    if (questStarted && questSystem.stateChangeListener != null)
                    {
                        questSystem.stateChangeListener.OnQuestStarted(questSystem, playerData, activeQuestData);
                    }

                    if (questSystem.stateChangeListener != null)
                    {
                        questSystem.stateChangeListener.OnQuestUpdated(questSystem, playerData, activeQuestData);
                    }

                    // Daily tasks keep counting steps but never move to the finished list or fire
                    // OnQuestFinished here. ResetAllDailyQuests sets them back to step 0.
                    if (activeQuestData.QuestConfig.IsDailyTask)
                        continue;

                    if (activeQuestData.Finished)
                    {
                        AddFinishedQuest(activeQuestData.QuestID);
                        if (questSystem.stateChangeListener != null)
                        {
                            questSystem.stateChangeListener.OnQuestFinished(questSystem, playerData, activeQuestData);
                        }
                    }
                }

                processingEvent = false;

                // Removal is deferred to here so that DoneFinishActiveQuest calls made during the
                // loop do not shift indexes under it. It must run after processingEvent is
                // cleared.
                ClearRemovingQuest();

                UpdateQuest(questEvent);
            }

            /// <summary>
            /// Scans the story quests configured for the player's current level. A quest is
            /// activated only when it is not an event quest, its predecessor is finished, every
            /// Active-phase condition is matched by this event's parameters, and it is neither
            /// finished nor already active. Unlike TryToActiveQuest, this path does not run
            /// DoGoalQuestAction, so these quests keep their default user data.
            /// </summary>
            public void UpdateQuest(QuestEvent questEvent)
            {
                int playerLevel = playerData.Level;
                List<QuestConfig.Quest> questCfgs = ConfigDatabase.questConfig.GetAllActiveLevelQuest(playerLevel);
                for (int i = 0; i < questCfgs.Count; ++i)
                {
                    QuestConfig.StoryQuest questCfg = questCfgs[i] as QuestConfig.StoryQuest;
                    if (questCfg == null) continue;
                    if (questCfg.EventQuest) continue;

                    // A PrevQuestID of 0 means no predecessor is required.
                    if (questCfg.PrevQuestID != 0)
                    {
                        if (!IsQuestFinisned(questCfg.PrevQuestID))
                            continue;
                    }
                    bool preReqQuestsFinished = true;
                    for (int j = 0; j < questCfg.GetConditionCount(QuestConfig._PhaseType.Active); ++j)
                    {
                        QuestConfig.Condition condition = questCfg.GetCondition(QuestConfig._PhaseType.Active, j);
                        if (!questEvent.ContainsParam(condition.Type, condition.SubType))
                        {
                            preReqQuestsFinished = false;
                        }
                        else
                        {
                            preReqQuestsFinished = QuestConfig.CompareConditionValue(condition, questEvent.GetParam(condition.Type, condition.SubType));
                        }
                        if (!preReqQuestsFinished)
                            break;
                    }
                    if (!preReqQuestsFinished)
                        continue;

                    if (IsQuestFinisned(questCfg.ID))
                    {
                        continue;
                    }

                    if (IsQuestActived(questCfg.ID))
                    {
                        continue;
                    }

                    // Start quest
                    GoalQuestData activeQuestData = AddActivedQuest(questCfg.ID, true, 0);
                    if (activeQuestData == null)
                        continue;
                    if (activeQuestData != null && questSystem.stateChangeListener != null)
                    {
                        questSystem.stateChangeListener.OnQuestActived(questSystem, playerData, activeQuestData);
                    }
                }
            }

            /// <summary>
            /// Acts only on an active quest with this ID that has already reached FinishCount;
            /// otherwise nothing happens. The quest is flagged for later removal during
            /// ProcessEvent and removed immediately otherwise. It is then added to the finished
            /// list (a no-op if ProcessEvent already did so), and OnQuestDoneFinished fires.
            /// Finally every configured follow quest is offered to TryToActiveQuest.
            /// </summary>
            public void DoneFinishActiveQuest(int questID)
            {
                foreach (GoalQuestData activeQuestData in activeQuestList)
                {
                    if (activeQuestData.QuestID == questID && activeQuestData.Finished)
                    {
                        if (processingEvent)
                        {
                            activeQuestData.Removing = true;
                        }
                        else
                        {
                            activeQuestList.Remove(activeQuestData);
                        }
                        AddFinishedQuest(questID);
                        if (questSystem.stateChangeListener != null)
                        {
                            questSystem.stateChangeListener.OnQuestDoneFinished(questSystem, playerData, activeQuestData);
                        }
                        for (int i = 0; i < activeQuestData.QuestConfig.GetFollowQuestCount(); ++i )
                        {
                            int followQuestID = activeQuestData.QuestConfig.GetFollowQuestID(i);
                            TryToActiveQuest(followQuestID);
                        }
                        // Leaving the foreach right away matters. The list may have just lost this
                        // entry or gained follow quests, and resuming the enumeration over a
                        // changed List would throw.
                        break;
                    }
                }
            }

            /// <summary>
            /// Requires a StoryQuest config for the ID, because questCfg is used without a null
            /// check. The rules, in order: event quests are refused when filterEventQuest is set;
            /// finished quests are refused; the level must lie in [ActiveLevel, InactiveLevel),
            /// with 0 meaning no bound; the predecessor must be finished; every Active-phase
            /// condition must pass CheckCondition. Example: ActiveLevel 5 and InactiveLevel 20
            /// accept levels 5 to 19.
            /// </summary>
            private bool CheckIfQuestCanBeActive(int questID, bool filterEventQuest)
            {
                QuestConfig.StoryQuest questCfg = ConfigDatabase.questConfig.GetStoryQuestByID(questID);

                if (filterEventQuest && questCfg.EventQuest)
                    return false;

                if (IsQuestFinisned(questCfg.ID))
                    return false;

                if (questCfg.ActiveLevel != 0 && playerData.Level < questCfg.ActiveLevel)
                    return false;

                if (questCfg.InactiveLevel != 0 && playerData.Level >= questCfg.InactiveLevel)
                    return false;

                if (questCfg.PrevQuestID != 0 && !IsQuestFinisned(questCfg.PrevQuestID))
                    return false;

                int condition_count = questCfg.GetConditionCount(QuestConfig._PhaseType.Active);
                for (int j = 0; j < condition_count; ++j)
                {
                    QuestConfig.Condition condition = questCfg.GetCondition(QuestConfig._PhaseType.Active, j);
                    if (!CheckCondition(condition))
                    {
                        return false;
                    }
                }
                
                return true;
            }

            /// <summary>
            /// Activation used for level-ups and follow quests. Event quests are excluded,
            /// eligibility is checked, then the quest is added at step 0, its actions run and
            /// OnQuestActived fires. The result is null when the quest is ineligible, already
            /// active, or has no config.
            /// </summary>
            private GoalQuestData TryToActiveQuest(int questID)
            {
                if (!CheckIfQuestCanBeActive(questID, true))
                    return null;

                // Start quest
                GoalQuestData activeQuestData = AddActivedQuest(questID, true, 0);
                if (activeQuestData == null)
                    return null;
                DoGoalQuestAction(activeQuestData);
                if (activeQuestData != null && questSystem.stateChangeListener != null)
                {
                    questSystem.stateChangeListener.OnQuestActived(questSystem, playerData, activeQuestData);
                }
                return activeQuestData;
            }

            /// <summary>
            /// Removes an active quest only once the player is at or above its nonzero
            /// InactiveLevel, then fires OnQuestDeactived. Finished and inactive quests are left
            /// alone. The config must exist, as it is dereferenced directly.
            /// </summary>
            public void TryToCloseQuest(int questID)
            {
                QuestConfig.StoryQuest questCfg = ConfigDatabase.questConfig.GetStoryQuestByID(questID);

                if (questCfg.InactiveLevel == 0 || playerData.Level < questCfg.InactiveLevel)
                    return;

                QuestData questData = FindActiveQuestData(questID);
                if (questData == null)
                    return;

                RemoveActivedQuest(questID);
                
                if (questData != null && questSystem.stateChangeListener != null)
                {
                    questSystem.stateChangeListener.OnQuestDeactived(questSystem, playerData, questData);
                }

            }

            /// <summary>
            /// Deletes quests that DoneFinishActiveQuest flagged during ProcessEvent. The decrement
            /// keeps the index on the element shifted into the removed slot.
            /// </summary>
            private void ClearRemovingQuest()
            {
                for (int i = 0; i < activeQuestList.Count; ++i)
                {
                    if (activeQuestList[i].Removing)
                    {
                        activeQuestList.RemoveAt(i);
                        --i;
                    }
                }
            }

            private GoalQuestData FindActiveQuestData(int questID)
            {
                foreach (GoalQuestData activeQuestData in activeQuestList)
                {
                    if (activeQuestData.QuestID == questID)
                    {
                        return activeQuestData;
                    }
                }
                return null;
            }

            /// <summary>
            /// Only quest-state conditions are understood here: whether the quest named by IntValue
            /// is active or finished, compared through CompareConditionValue. Any other condition
            /// type returns false, so a quest whose Active-phase conditions use other types never
            /// passes CheckIfQuestCanBeActive.
            /// </summary>
            private bool CheckCondition(QuestConfig.Condition condition)
            {
                switch(condition.Type)
                {
                    case QuestConfig._ConditionType.QuestActived:
                        return QuestConfig.CompareConditionValue(condition, IsQuestActived(condition.IntValue));
                    case QuestConfig._ConditionType.QuestFinished:
                        return QuestConfig.CompareConditionValue(condition, IsQuestFinisned(condition.IntValue));
                }
                return false;
            }

            /// <summary>
            /// Counts goal-list quests that have not taken a step yet and are not daily tasks. This
            /// test uses Started, while JobQuestManager counts by the IsNew flag.
            /// </summary>
            public int GetNewActiveQuestCount()
            {
                int count = 0;
                foreach (GoalQuestData questData in activeQuestList)
                {
                    if (!questData.Started && questData.QuestConfig.DisplayType == QuestConfig._DisplayType.GoalList && !questData.QuestConfig.IsDailyTask)
                    {
                        ++count;
                    }
                }
                return count;
            }

            /// <summary>
            /// Counts unstarted goal quests whose config places them in the job list. These are
            /// separate from JobQuestManager's own count.
            /// </summary>
            public int GetNewActiveQuestCountInJobList()
            {
                int count = 0;
                foreach (GoalQuestData questData in activeQuestList)
                {
                    if (!questData.Started && questData.QuestConfig.DisplayType == QuestConfig._DisplayType.JobList)
                    {
                        ++count;
                    }
                }
                return count;
            }
        }

        /// <summary>
        /// Tracks achievements with a sorted list of finished IDs and a list of active records.
        /// Unlike goal quests, an achievement leaves the active list as soon as it finishes.
        /// </summary>
        public class AchievementManager
        {
            PlayerData playerData;
            QuestSystem questSystem;

            private List<int> finishedIDList = new List<int>();
            private List<AchievementData> activeQuestList = new List<AchievementData>();

            public AchievementManager(PlayerData playerData, QuestSystem questSystem)
            {
                this.playerData = playerData;
                this.questSystem = questSystem;
            }

            public static List<int> CreateListHelper()
            {
                return new List<int>();
            }

            public static List<long> CreateListHelper_Long()
            {
                return new List<long>();
            }

            /// <summary>
            /// The given IDs are copied and then sorted, so the caller's list is neither kept nor
            /// reordered. Every configured achievement not in it is then added at step 0. The
            /// active list is not cleared first, and AddActiveAchievement does not look for an
            /// existing entry, so a second call appends another record for each unfinished
            /// achievement.
            /// </summary>
            public void Initialize(List<int> finishedIDList)
            {
                this.finishedIDList = new List<int>(finishedIDList);
                this.finishedIDList.Sort();

                int cfgCount = ConfigDatabase.questConfig.GetAchievementCount();
                for (int i = 0; i < cfgCount; ++i)
                {
                    QuestConfig.Quest questCfg = ConfigDatabase.questConfig.GetAchievementByIndex(i);
                    if (IsAchievemnetFinished(questCfg.ID))
                        continue;

                    AddActiveAchievement(questCfg.ID, 0);
                }
            }

            public bool IsAchievemnetFinished(int questID)
            {
                return finishedIDList.BinarySearch(questID) >= 0;
            }

            /// <summary>
            /// Re-sorting after each insert keeps BinarySearch in IsAchievemnetFinished valid, and
            /// a repeated ID is ignored.
            /// </summary>
            public void AddFinishedAchievement(int questID)
            {
                if (IsAchievemnetFinished(questID)) return;

                finishedIDList.Add(questID);
                finishedIDList.Sort();
            }

            /// <summary>
            /// Returns null for an achievement already finished. It does not check whether the ID
            /// is already in the active list.
            /// </summary>
            public AchievementData AddActiveAchievement(int questID, int currentStep)
            {
                if (IsAchievemnetFinished(questID))
                    return null;

                AchievementData questData = AchievementData.Create(questID, currentStep, questSystem.QuestContextBridge, questSystem, playerData);
                activeQuestList.Add(questData);

                return questData;
            }

            /// <summary>
            /// Removes only the first record with this ID. An unknown ID changes nothing.
            /// </summary>
            public void RemoveActiveAchievement(int questID)
            {
                for (int i = 0; i < activeQuestList.Count; ++i)
                {
                    if (activeQuestList[i].QuestID == questID)
                    {
                        activeQuestList.RemoveAt(i);
                        break;
                    }
                }
            }

            public int GetActiveQuestCount()
            {
                return activeQuestList.Count;
            }
            public AchievementData GetActiveQuest(int idx)
            {
                return activeQuestList[idx];
            }

            /// <summary>
            /// Does nothing until the player reaches the Achievement content setting's UnlockLevel.
            /// With no such setting there is no gate. Matching works as in
            /// GoalQuestManager.ProcessEvent, but conditions are read straight from config without
            /// user-data substitution. Only OnQuestFinished is reported. A finished achievement is
            /// marked finished, reported, then removed at once, with i stepped back to revisit the
            /// shifted slot. Example: FinishCount 1 finishes on the first matching event.
            /// </summary>
            public void ProcessEvent(QuestEvent questEvent)
            {
                QuestConfig.GameContentSetting contentSetting = ConfigDatabase.questConfig.GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.Achievement);
                if (contentSetting != null && playerData.Level < contentSetting.UnlockLevel)
                {
                    return;
                }

                for (int i = 0; i < activeQuestList.Count; ++i)
                {
                    AchievementData activeQuestData = activeQuestList[i];
                    if (activeQuestData.QuestConfig.FinishType != questEvent.EventType) continue;
                    if (activeQuestData.Finished) continue;

                    bool questStepUpdated = true;
                    for (int j = 0; j < activeQuestData.QuestConfig.GetConditionCount(QuestConfig._PhaseType.Finish); ++j)
                    {
                        QuestConfig.Condition condition = activeQuestData.QuestConfig.GetCondition(QuestConfig._PhaseType.Finish, j);
                        if (!questEvent.ContainsParam(condition.Type, condition.SubType))
                        {
                            questStepUpdated = false;
                        }
                        else
                        {
                            questStepUpdated = QuestConfig.CompareConditionValue(condition, questEvent.GetParam(condition.Type, condition.SubType));
                        }
                        if (!questStepUpdated)
                            break;
                    }

                    if (!questStepUpdated)
                        continue;

                    ++activeQuestData.CurrentStep;

                    if (activeQuestData.Finished)
                    {
                        AddFinishedAchievement(activeQuestData.QuestID);
                        if (questSystem.stateChangeListener != null)
                        {
                            questSystem.stateChangeListener.OnQuestFinished(questSystem, playerData, activeQuestData);
                        }
                        activeQuestList.RemoveAt(i);
                        --i;
                    }
                }
            }
        }

        /// <summary>
        /// One player's quest state. The level is stored here and read by all three managers, which
        /// are created after it is set.
        /// </summary>
        public class PlayerData
        {
            int      playerID;
            int      playerLevel;

            GoalQuestManager goalQuestManager;
            JobQuestManager jobQuestManager;
            AchievementManager achievementManager;

            public PlayerData(int playerID, int playerLevel, QuestSystem questSystem)
            {
                this.playerID = playerID;
                this.playerLevel = playerLevel;

                // Order matters: the level is assigned above first, because the JobQuestManager
                // constructor reads it to pick its initial job quests.
                goalQuestManager = new GoalQuestManager(this, questSystem);
                jobQuestManager = new JobQuestManager(this, questSystem);
                achievementManager = new AchievementManager(this, questSystem);
            }

            public int PlayerID { get { return playerID; } }
            public int Level { get { return playerLevel; } }

            public GoalQuestManager GoalQuestManager { get { return goalQuestManager; } }
            public JobQuestManager JobQuestManager { get { return jobQuestManager; } }
            public AchievementManager AchievementManager { get { return achievementManager; } }

            /// <summary>
            /// The new level is stored before the managers run, because their eligibility checks
            /// read playerData.Level. Job quests are updated before goal quests.
            /// </summary>
            public void UpdatePlayerLevel(int playerLevel)
            {
                int playerOldLevel = this.playerLevel;
                this.playerLevel = playerLevel;  
                jobQuestManager.UpdatePlayerLevel(playerLevel, playerOldLevel);
                goalQuestManager.UpdatePlayerLevel(playerLevel, playerOldLevel);
            }

            /// <summary>
            /// Goal quests see the event first, then achievements. Job quests are not fed events by
            /// this method.
            /// </summary>
            public void ProcessEvent(QuestEvent questEvent)
            {
                goalQuestManager.ProcessEvent(questEvent);
                achievementManager.ProcessEvent(questEvent);
            }
        }

        /// <summary>
        /// Keyed by player ID. AddPlayer stops the same ID from being stored twice.
        /// </summary>
        private Dictionary<int, PlayerData> playerDatas = new Dictionary<int, PlayerData>();

        /// <summary>
        /// Returns false and keeps the existing entry when the ID is already present. The new
        /// PlayerData receives this QuestSystem, so listener and bridge lookups go through it.
        /// </summary>
        public bool AddPlayer(int playerID, int playerLevel)
        {
            if (playerDatas.ContainsKey(playerID)) return false;
            playerDatas.Add(playerID, new PlayerData(playerID, playerLevel, this));
            return true;
        }

        public void RemovePlayer(int playerID)
        {
            if (!playerDatas.ContainsKey(playerID)) return;
            playerDatas.Remove(playerID);
        }

        public int GetPlayerCount() { return playerDatas.Count; }

        /// <summary>
        /// Returns null for an unknown ID instead of throwing.
        /// </summary>
        public PlayerData GetPlayerByID(int playerID)
        {
            if (!playerDatas.ContainsKey(playerID)) return null;
            return playerDatas[playerID];
        }

        public interface IQuestContextBridge
        {
            /// <summary>
            /// Called by QuestData.FinishCount whenever the config's FinishCountType is not Value,
            /// on every read of FinishCount or Finished.
            /// </summary>
            int GetFinishCount(QuestSystem questSystem, PlayerData playerData, QuestData questData);
        }

        public interface IQuestStateChangeListener
        {
            void OnQuestActived(QuestSystem questSystem, PlayerData playerData, QuestData questData);
            void OnQuestStarted(QuestSystem questSystem, PlayerData playerData, QuestData questData);
            void OnQuestUpdated(QuestSystem questSystem, PlayerData playerData, QuestData questData);
            void OnQuestFinished(QuestSystem questSystem, PlayerData playerData, QuestData questData);
            void OnQuestDoneFinished(QuestSystem questSystem, PlayerData playerData, QuestData questData);
            void OnQuestDeactived(QuestSystem questSystem, PlayerData playerData, QuestData questData);
            /// <summary>
            /// Unlike the other notifications this one passes only an ID. AddEventQuest sends it
            /// when a finished event quest is restarted but no record can be created for it.
            /// </summary>
            void OnQuestRevived(QuestSystem questSystem, PlayerData playerData, int questID);
            void OnQuestRenewed(QuestSystem questSystem, PlayerData playerData, QuestData questData);
            void OnQuestReactive(QuestSystem questSystem, PlayerData playerData, QuestData questData);
            /// <summary>
            /// Used by GoalQuestManager.DoGoalQuestAction, which always passes 0 and 2. A null
            /// result leaves the quest's user data unchanged.
            /// </summary>
            RandomOpponentIDAndName GetRandomOpponentIDAndName(int minLevelOffset, int maxLevelOffset);
        }
    }
}
