/*
 * Each frame OnUpdate calls UpdateQuest once for every help quest handed over by SetQuestList, and
 * each call makes at most one step move for that quest. Per-quest progress lives in a StepState
 * keyed by quest ID. UpdateQuest reads the quest's stage from QuestConfig, tests the current
 * step's phases through CheckConditions and CheckCondition, and runs the matching actions through
 * DoActions and DoAction. Those actions can move a quest to another stage or finish it, which also
 * drops its StepState. Nothing runs until SetQuestList has supplied the lists and both the player
 * and the quest config exist.
 */
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// Runs the player's help (tutorial) quests, QuestConfig's novice quests: a quest's CompletePercentage is the stage
/// reached, and the stage's steps run in turn. A step becomes active when its Active conditions hold (running its
/// Active actions), goes back to waiting when its Inactive conditions hold (running its Inactive actions), and ends
/// when its Finish conditions hold (running its Finish actions). A step whose Active conditions fail is passed over
/// when it is marked SkipWhenInaction. Paused while a loading screen is up.
/// </summary>
public class SysTutorial : SysModule
{
    /// <summary>
    /// Progress inside one quest's current stage: stepIndex is the step in turn, active tells
    /// whether its Active phase has fired, and activeTime is the Time.time at which it fired, used
    /// for ActiveElapse conditions.
    /// </summary>
    private class StepState
    {
        public int stepIndex;
        public bool active;
        /// <summary>
        /// Not reset when a step goes back to waiting or when the next step starts, so while a step
        /// waits, ActiveElapse counts from the previous activation, or from startup for a fresh
        /// StepState whose value is 0.
        /// </summary>
        public float activeTime;
    }

    /// <summary>
    /// Help quests still running; an entry leaves only when a MarkQuestFinished action names it.
    /// </summary>
    private List<Quest> helpQuests = new List<Quest>();
    /// <summary>
    /// IDs of finished help quests, read by IsQuestFinished and so by QuestFinished conditions.
    /// </summary>
    private List<int> finishedHelpQuests = new List<int>();
    /// <summary>
    /// Keyed by QuestID; an entry is created on a quest's first update and removed when the quest
    /// changes stage, finishes or a new list is set.
    /// </summary>
    private Dictionary<int, StepState> stepStates = new Dictionary<int, StepState>();
    private bool pause;

    public override bool Initialize()
    {
        return true;
    }

    public override void Dispose()
    {
        helpQuests.Clear();
        finishedHelpQuests.Clear();
        stepStates.Clear();
    }

    public override void Run(object userData)
    {
    }

    public override void OnUpdate()
    {
        // Condition checks read the player's avatar and the quest config, so nothing runs until
        // both exist.
        if (pause || PlayerCache.Inst.MyPlayer == null || ConfigDatabase.questConfig == null)
        {
            return;
        }

        // A copy: a finished quest leaves the list while it runs.
        foreach (Quest quest in helpQuests.ToArray())
        {
            UpdateQuest(quest);
        }
    }

    public override void OnGUIUpdate()
    {
    }

    public bool Pause
    {
        get { return pause; }
        set { pause = value; }
    }

    public void SetQuestList(List<Quest> quests, List<int> finishedQuests)
    {
        // The lists are kept by reference, so the caller and DoAction work on the same lists.
        helpQuests = quests;
        finishedHelpQuests = finishedQuests;
        // All step progress restarts at step 0 of each quest's current stage.
        stepStates.Clear();
    }

    /// <summary>
    /// True once a help quest is finished or has progress.
    /// </summary>
    public bool TutorialHasStarted
    {
        get
        {
            return finishedHelpQuests.Count > 0 || helpQuests.Exists(q => q.CompletePercentage > 0);
        }
    }

    public bool IsQuestFinished(int questID)
    {
        return finishedHelpQuests.Contains(questID);
    }

    private void UpdateQuest(Quest quest)
    {
        // CompletePercentage is used as a stage index, not a percentage: with a stage count of 3,
        // a value of 3 stops here. A quest with no novice config is also left alone.
        QuestConfig.NoviceQuest config = ConfigDatabase.questConfig.GetNoviceQuestByID(quest.QuestID);
        if (config == null || quest.CompletePercentage >= config.GetStageCount())
        {
            return;
        }

        QuestConfig.NoviceQuest.Stage stage = config.GetStage(quest.CompletePercentage);
        StepState state;
        // A quest seen for the first time starts at step 0, inactive, with activeTime 0.
        if (!stepStates.TryGetValue(quest.QuestID, out state))
        {
            state = new StepState();
            stepStates.Add(quest.QuestID, state);
        }
        // Every step of the stage is done; unless an action has moved or finished the quest, it
        // stops here on every frame.
        if (state.stepIndex >= stage.GetStepCount())
        {
            return;
        }

        QuestConfig.NoviceQuest.Step step = stage.GetStep(state.stepIndex);
        if (!state.active)
        {
            // An Active phase with no conditions passes at once, since CheckConditions returns
            // true for an empty list.
            if (CheckConditions(step, QuestConfig._PhaseType.Active, state))
            {
                state.active = true;
                state.activeTime = Time.time;
                DoActions(quest, step, QuestConfig._PhaseType.Active);
            }
            else if (step.SkipWhenInaction)
            {
                // Only one step is passed over per frame; the next step is tried on the next
                // update.
                state.stepIndex++;
            }
            return;
        }

        // The Inactive test needs at least one Inactive condition, because an empty list would
        // pass and drop the step back at once; when both Inactive and Finish conditions hold,
        // Inactive wins.
        if (step.GetConditionCount(QuestConfig._PhaseType.Inactive) > 0 && CheckConditions(step, QuestConfig._PhaseType.Inactive, state))
        {
            state.active = false;
            DoActions(quest, step, QuestConfig._PhaseType.Inactive);
        }
        else if (CheckConditions(step, QuestConfig._PhaseType.Finish, state))
        {
            state.active = false;
            // A Finish action such as MarkNextStage removes this StepState, so the increment only
            // counts when the quest stays in its stage.
            state.stepIndex++;
            DoActions(quest, step, QuestConfig._PhaseType.Finish);
        }
    }

    /// <summary>
    /// All conditions of the phase must hold, and checking stops at the first that fails; every
    /// phase, Active included, is timed from the same activeTime.
    /// </summary>
    private bool CheckConditions(QuestConfig.NoviceQuest.Step step, int phase, StepState state)
    {
        for (int i = 0; i < step.GetConditionCount(phase); i++)
        {
            if (!CheckCondition(step.GetCondition(phase, i), Time.time - state.activeTime))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// One condition against the game's present state; activeElapse is the seconds since the step became active.
    /// A condition the client has no state for fails.
    /// </summary>
    public static bool CheckCondition(QuestConfig.Condition condition, float activeElapse)
    {
        AvatarData avatar = PlayerCache.Inst.MyPlayer.AvatarData;
        switch (condition.Type)
        {
            case QuestConfig._ConditionType.PressControl:
                {
                    UIButton button = FindTagged<UIButton>(condition.StrValue);
                    // Holds only while the tagged button is in its ACTIVE control state; unlike
                    // the other cases, the result is not passed through CompareConditionValue.
                    return button != null && button.controlState == UIButton.CONTROL_STATE.ACTIVE;
                }
            case QuestConfig._ConditionType.UIShown:
                // FindGameObjectWithTag finds only active objects, so a hidden panel counts as not
                // shown.
                return QuestConfig.CompareConditionValue(condition, GameObject.FindGameObjectWithTag(condition.StrValue) != null);
            case QuestConfig._ConditionType.UIButtonEnable:
                {
                    UIButton button = FindTagged<UIButton>(condition.StrValue);
                    return QuestConfig.CompareConditionValue(condition, button != null && button.controlIsEnabled);
                }
            case QuestConfig._ConditionType.QuestActived:
                // Goal quests come from SysQuest, and only one that is currently active counts.
                return QuestConfig.CompareConditionValue(condition, GameMain.Inst.GetSysModule<SysQuest>().GetActiveGoalQuestByID(condition.IntValue) != null);
            case QuestConfig._ConditionType.QuestFinished:
                {
                    // An ID counts as finished when either SysQuest's goal quests or this module's
                    // help quests have it finished, so a help step can wait on either kind.
                    bool finished = GameMain.Inst.GetSysModule<SysQuest>().IsGoalQuestFinished(condition.IntValue)
                        || GameMain.Inst.GetSysModule<SysTutorial>().IsQuestFinished(condition.IntValue);
                    return QuestConfig.CompareConditionValue(condition, finished);
                }
            case QuestConfig._ConditionType.AvatarLevel:
                return QuestConfig.CompareConditionValue(condition, avatar.AvatarAttrib.Level);
            case QuestConfig._ConditionType.ActiveElapse:
                // Truncated to whole seconds: 2.9 seconds since activation compares as 2.
                return QuestConfig.CompareConditionValue(condition, (int)activeElapse);
            case QuestConfig._ConditionType.QuestPoint:
                return QuestConfig.CompareConditionValue(condition, avatar.QuestPoint);
            case QuestConfig._ConditionType.BattlePoint:
                return QuestConfig.CompareConditionValue(condition, avatar.BattlePoint);
            case QuestConfig._ConditionType.StatsData:
                return QuestConfig.CompareConditionValue(condition, GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(condition.SubType));
            case QuestConfig._ConditionType.HasItem:
                // SearchConsumableItem gives -1 when the item is missing, so the check compares as
                // a bool.
                return QuestConfig.CompareConditionValue(condition, avatar.SearchConsumableItem(condition.IntValue) != -1);
            case QuestConfig._ConditionType.CurrenyCount:
                {
                    // Any SubType other than Gold reads RealMoney.
                    int count = condition.SubType == _CurrencyType.Gold ? PlayerCache.Inst.MyPlayer.GameMoney : PlayerCache.Inst.MyPlayer.RealMoney;
                    return QuestConfig.CompareConditionValue(condition, count);
                }
            case QuestConfig._ConditionType.FriendCount:
                return QuestConfig.CompareConditionValue(condition, PlayerCache.Inst.FriendList.Count);
        }
        // A step holding a condition of another type never activates or finishes unless it is
        // marked to be skipped.
        return false;
    }

    private static T FindTagged<T>(string tag) where T : Component
    {
        GameObject tagged = GameObject.FindGameObjectWithTag(tag);
        // Null when no active object has the tag or when that object lacks a T.
        return tagged != null ? tagged.GetComponent<T>() : null;
    }

    private void DoActions(Quest quest, QuestConfig.NoviceQuest.Step step, int phase)
    {
        // Actions run in their configured order, so a later action sees what an earlier one
        // changed, such as a quest already marked finished.
        for (int i = 0; i < step.GetActionCount(phase); i++)
        {
            DoAction(quest, step.GetAction(phase, i));
        }
    }

    /// <summary>
    /// One action. Progress (MarkNextStage) and the end of a quest (MarkQuestFinished unless MarkLocal) are reported
    /// to the server with UpdateHelpQuest.
    /// </summary>
    public void DoAction(Quest quest, QuestConfig.Quest.Action action)
    {
        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        switch (action.Type)
        {
            case QuestConfig.Quest.Action._Type.ShowPanel:
                {
                    QuestConfig.Quest.Action_ShowPanel showPanel = action as QuestConfig.Quest.Action_ShowPanel;
                    if (showPanel.Show)
                    {
                        GameMain.Inst.GetSysModule<SysMainMenu>().ShowUI(showPanel.PanelType, null);
                    }
                    else
                    {
                        // Hiding maps the panel type to a type name and resolves it with
                        // Type.GetType; a missing name, an unknown type or no module returned
                        // hides nothing.
                        System.Type type = System.Type.GetType(_UIType.GetNameByType(showPanel.PanelType) ?? string.Empty);
                        UIModule module = type != null ? sysUIEnv.GetUIModule(type) : null;
                        if (module != null)
                        {
                            module.Hide();
                        }
                    }
                }
                break;

            case QuestConfig.Quest.Action._Type.ShowTip:
                {
                    QuestConfig.Quest.Action_ShowTip showTip = action as QuestConfig.Quest.Action_ShowTip;
                    UITipHelp tipHelp = sysUIEnv.GetUIModule<UITipHelp>();
                    // With Show false the tip helper is only hidden and no data is built.
                    if (!showTip.Show)
                    {
                        tipHelp.Hide();
                        break;
                    }
                    UITipHelp.ShowData data = new UITipHelp.ShowData();
                    Vector3 position = new Vector3(showTip.UIPosition.x, showTip.UIPosition.y, 0);
                    // A named tip panel takes precedence over free text; only without a panel name
                    // are Text and TipPanelSize used. ShowScreenButton is passed negated.
                    if (showTip.TipPanelName != string.Empty)
                    {
                        data.SetData(showTip.TipPanelName, position, showTip.ArrowDirection, !showTip.ShowScreenButton, showTip.RelativeUITageName);
                    }
                    else
                    {
                        data.SetData(showTip.Text, showTip.TipPanelSize, position, showTip.ArrowDirection, !showTip.ShowScreenButton, showTip.RelativeUITageName);
                    }
                    tipHelp.ShowTip(data);
                }
                break;

            case QuestConfig.Quest.Action._Type.SetLableText:
                {
                    QuestConfig.Quest.Action_SetLableText setText = action as QuestConfig.Quest.Action_SetLableText;
                    SpriteText label = FindTagged<SpriteText>(setText.UITagName);
                    if (label != null)
                    {
                        // Text is a key looked up in the Quest section of the strings config, not
                        // shown as it stands.
                        label.Text = ConfigDatabase.stringsConfig.GetString("Quest", setText.Text);
                    }
                }
                break;

            case QuestConfig.Quest.Action._Type.ShowAdviser:
                {
                    QuestConfig.Quest.Action_ShowAdviser showAdviser = action as QuestConfig.Quest.Action_ShowAdviser;
                    UITipAdviser adviser = sysUIEnv.GetUIModule<UITipAdviser>();
                    if (showAdviser.Show)
                    {
                        adviser.ShowTip(showAdviser.Text);
                    }
                    else
                    {
                        adviser.Hide();
                    }
                }
                break;

            case QuestConfig.Quest.Action._Type.LockUIInput:
                {
                    QuestConfig.Quest.Action_LockUIInput lockInput = action as QuestConfig.Quest.Action_LockUIInput;
                    if (lockInput.Lock)
                    {
                        // Locking passes the configured tag to SysUIEnv; unlocking takes no tag.
                        sysUIEnv.LockUIInput(lockInput.UITagName);
                    }
                    else
                    {
                        sysUIEnv.UnlockUIInput();
                    }
                }
                break;

            case QuestConfig.Quest.Action._Type.SetGameContex:
                {
                    QuestConfig.Quest.Action_SetGameContex setContext = action as QuestConfig.Quest.Action_SetGameContex;
                    GameContext context = PlayerCache.Inst.GameContext;
                    // Context types not listed here do nothing.
                    switch (setContext.ContexType)
                    {
                        case _GameContextType.RandomRivalList:
                            context.SpecificRandomRivalListID = setContext.Value;
                            break;
                        case _GameContextType.UseCombatRecord:
                            context.SpecificCombatRecordID = setContext.Value;
                            break;
                        case _GameContextType.DefaultMainUIPage:
                            context.SetDefaultMainMenuPanel(setContext.Value);
                            break;
                        case _GameContextType.ShowFunctionBarAsDefault:
                            // Value is ignored here; this case only ever sets the flag to true.
                            context.IsFunctionBarShown = true;
                            break;
                        case _GameContextType.RaffleSpecificWeapon:
                            context.SpecificRaffleWeaponID = setContext.Value;
                            break;
                    }
                }
                break;

            case QuestConfig.Quest.Action._Type.MarkNextStage:
                {
                    QuestConfig.Quest.Action_MarkNextStage nextStage = action as QuestConfig.Quest.Action_MarkNextStage;
                    // QuestID 0 means the quest running the action; any other ID must be in the
                    // running list, or the action does nothing.
                    Quest target = nextStage.QuestID != 0 ? helpQuests.Find(q => q.QuestID == nextStage.QuestID) : quest;
                    if (target == null)
                    {
                        break;
                    }
                    // A negative StageIndex advances by one, so stage 1 becomes 2; zero or more
                    // jumps straight to that stage.
                    target.CompletePercentage = nextStage.StageIndex >= 0 ? nextStage.StageIndex : target.CompletePercentage + 1;
                    // Dropping the state restarts the target at step 0 of its new stage on its
                    // next update.
                    stepStates.Remove(target.QuestID);
                    // The false flag reports progress rather than completion.
                    RequestMgr.Inst.Request(new UpdateHelpQuestRequest(target.QuestID, target.CompletePercentage, false));
                }
                break;

            case QuestConfig.Quest.Action._Type.MarkQuestFinished:
                {
                    QuestConfig.Quest.Action_MarkQuestFinished markFinished = action as QuestConfig.Quest.Action_MarkQuestFinished;
                    // QuestID 0 names the running quest. The ID is recorded as finished even when
                    // it is not in the running list, and then the progress sent is 0.
                    int questID = markFinished.QuestID != 0 ? markFinished.QuestID : quest.QuestID;
                    Quest target = helpQuests.Find(q => q.QuestID == questID);
                    helpQuests.Remove(target);
                    stepStates.Remove(questID);
                    // The Contains check keeps duplicates out of the finished list when a quest is
                    // finished twice.
                    if (!finishedHelpQuests.Contains(questID))
                    {
                        finishedHelpQuests.Add(questID);
                    }
                    if (!markFinished.MarkLocal)
                    {
                        RequestMgr.Inst.Request(new UpdateHelpQuestRequest(questID, target != null ? target.CompletePercentage : 0, true));
                    }
                }
                break;
        }
    }
}
