/*
 * Daily task dialog that lists the player's active quests flagged as daily tasks and shows
 * progress toward the next cumulative daily-task reward. Show stops any running FillPage
 * coroutine, clears the list, runs RefreshUI for the reward panel, then restarts FillPage, which
 * adds one list item per frame. Hide stops the coroutine and clears the list again. Claiming sends
 * UpdateDailyTaskRequest, applies the reward to the local player cache, advances the current
 * reward step and refreshes. Each container's Data holds the item button, whose Data holds the
 * quest, and RefreshUI reads items back through that chain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;

public class UIDlgDailyTask : UIModule
{
    public UIButton getRewardBtn;
    public GameObjectPool taskListItemPool;
    public SpriteText   goalText;
    public SpriteText currStepText;
    public SpriteText   rewardText;
    public UIButton coinRewardBtn;
    public UIButton goldRewardBtn;
    public UIElemGameIcon itemRewardIcon;
    public UIScrollList taskScrollList;

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        // Stopping by name before clearing keeps a fill started by an earlier Show from adding
        // items to the new list.
        StopCoroutine("FillPage");
        ClearScrollList();

        // The list was just cleared, so here RefreshUI's item loop does nothing and only the
        // reward panel is drawn.
        RefreshUI();

        StartCoroutine("FillPage");

        return true;
    }

    public override void Hide()
    {
        base.Hide();

        StopCoroutine("FillPage");
        ClearScrollList();
        itemRewardIcon.SetData(0);
    }

    private void ClearScrollList()
    {
        taskScrollList.ClearList(false);
    }

    private IEnumerator FillPage()
    {
        yield return null;

        // Clears again after the one-frame wait so the list is empty before any item is added.
        ClearScrollList();

        List<QuestSystem.GoalQuestData> activeQuests = GameMain.Inst.GetSysModule<SysQuest>().GetAllActiveQuest();
        foreach (QuestSystem.GoalQuestData questData in activeQuests)
        {
            if (questData.QuestConfig.IsDailyTask)
            {
                UIListItemContainer itemContainer = taskListItemPool.AllocateItem().GetComponent<UIListItemContainer>();

                UIButton listItem = ObjectUtility.GetComponentInChild<UIButton>(itemContainer.gameObject, "QuestItem");
                listItem.Data = questData;

                // RefreshUI reads this back through IEZDragDrop.Data to reach the button and then
                // its quest.
                itemContainer.Data = listItem;

                UIButton nameCtrl = ObjectUtility.GetComponentInChild<UIButton>(listItem.gameObject, "Name");
                // The localized quest name is a format template filled with the quest's
                // FinishCount.
                nameCtrl.Text = String.Format(ConfigDatabase.stringsConfig.GetString("Quest", questData.QuestConfig.Name), questData.FinishCount);

                listItem.Text = string.Format("{0}/{1}", questData.CurrentStep, questData.FinishCount);
                listItem.controlIsEnabled = !questData.Finished;

                taskScrollList.AddItem(itemContainer);

                // One frame per added item spreads a long list over several frames; skipped
                // non-daily quests cost no frame.
                yield return null;
            }
        }
    }

    private void RefreshUI()
    {
        SysQuest sysQuest = GameMain.Inst.GetSysModule<SysQuest>();

        // Updates items already in the list: step text as current/finish, and finished quests get
        // a disabled button.
        for (int i = 0; i < taskScrollList.Count; ++i)
        {
            IUIListObject obj = taskScrollList.GetItem(i);
            UIButton listItem = (obj as IEZDragDrop).Data as UIButton;
            QuestSystem.GoalQuestData questData = listItem.Data as QuestSystem.GoalQuestData;

            listItem.Text = string.Format("{0}/{1}", questData.CurrentStep, questData.FinishCount);
            listItem.controlIsEnabled = !questData.Finished;
        }

        coinRewardBtn.Hide(true);
        goldRewardBtn.Hide(true);
        itemRewardIcon.Hide(true);

        int totelFinishStep = GameMain.Inst.GetSysModule<SysQuest>().GetDailyTaskTotelFinishStep();

        // Once the current reward step reaches the reward count, every reward is taken. Goal text
        // switches to Tip2 and progress is measured against the last reward's threshold, for
        // example 9 steps against 8 shows 9/8.
        if (sysQuest.GetCurrentDailyTaskRewardStep() >= sysQuest.GetDailyTaskRewardCount())
        {
            goalText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIPnlQuestTimes_Tip2");

            // With no rewards configured the index is -1, and the progress text is cleared
            // instead.
            int lastRewardIndex = ConfigDatabase.questConfig.GetDailyTaskRewardsCount() - 1;
            if (lastRewardIndex >= 0)
            {
                QuestConfig.DailyTaskReward lastTaskReward = ConfigDatabase.questConfig.GetDailyTaskRewardsByIndex(lastRewardIndex);
                currStepText.Text = string.Format("{0}/{1}", totelFinishStep, lastTaskReward.TotalFinishCount);
            }
            else 
            {
                currStepText.Text = string.Empty;
            }

            rewardText.Hide(true);
            getRewardBtn.controlIsEnabled = false;
        }
        else
        {            
            QuestConfig.DailyTaskReward taskReward = GameMain.Inst.GetSysModule<SysQuest>().GetCurrentDailyTaskReward();

            goalText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIPnlQuestTimes_Tip1"), taskReward.TotalFinishCount);
            currStepText.Text = string.Format("{0}/{1}", totelFinishStep, taskReward.TotalFinishCount);

            rewardText.Hide(false);

            UnityEngine.Debug.Assert(taskReward.Rewards.Count <= 1);

            // Only the first reward is drawn because of the break at the end of the loop body.
            // Type 4 shows Count on the coin button; type 3 shows the item icon with "X" and the
            // count.
            foreach (QuestConfig.Reward r in taskReward.Rewards)
            {
                if (r.Type == 4)
                {
                    coinRewardBtn.Hide(false);
                    coinRewardBtn.Text = r.Count.ToString();
                }
                else if (r.Type == 2)
                {
                    goldRewardBtn.Hide(false);
                    LevelConfig.LevelData levelData = ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level);
                    // Gold scales with player level: Count_Float 1.5 times ExchangeGoldReward 200
                    // gives 300, and any fraction is truncated by the int cast.
                    goldRewardBtn.Text = ((int)(r.Count_Float * levelData.ExchangeGoldReward)).ToString();
                }
                else if (r.Type == 3)
                {
                    itemRewardIcon.Hide(false);
                    itemRewardIcon.SetData(r.ItemID);
                    itemRewardIcon.border.Text = "X" + r.Count.ToString();
                }

                break;
            }

            // Claiming is enabled once total finished steps reach the threshold, e.g. 5 of 5.
            getRewardBtn.controlIsEnabled = totelFinishStep >= taskReward.TotalFinishCount;
        }
    }

    private void OnGetRewardButton(UIButton button)
    {
        // Reads the same current reward RefreshUI displayed. The step goes to the server, and
        // every reward in the list is applied locally without waiting for a reply.
        QuestConfig.DailyTaskReward taskReward = GameMain.Inst.GetSysModule<SysQuest>().GetCurrentDailyTaskReward();

        RequestMgr.Inst.Request(new UpdateDailyTaskRequest(taskReward.Step));

        foreach (QuestConfig.Reward r in taskReward.Rewards)
        {
            if (r.Type == 4)
            {
                PlayerCache.Inst.MyPlayer.RealMoney += r.Count;
            }
            else if (r.Type == 2)
            {
                LevelConfig.LevelData levelData = ConfigDatabase.levelConfig.GetLevelData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level);
                // Same truncating formula as the displayed gold, so the amount added matches the
                // button text.
                PlayerCache.Inst.MyPlayer.GameMoney += (int)(r.Count_Float * levelData.ExchangeGoldReward);
            }
            else if (r.Type == 3)
            {
                PlayerCache.Inst.AddRewardItemToInventory(r.ItemID, r.Count);
            }
        }

        // Advancing before RefreshUI makes the panel show the next reward, or the all-done state
        // after the last one.
        GameMain.Inst.GetSysModule<SysQuest>().IncreaseCurrentDailyTaskReward();

        RefreshUI();
    }
}
