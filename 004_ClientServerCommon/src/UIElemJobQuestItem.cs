/*
 * Shows one job quest as a list row and runs the quest when its do button is pressed. SetData
 * casts the incoming data to JobQuestData and fills the title, cost icons, Exp and Gold rewards
 * and step counter, then refreshes progress, flags and button state. OnDoQuest first checks quest
 * points and held items, and opens a recovery or purchase dialog and returns if anything is short.
 * Otherwise it deducts the costs, advances progress, handles step completion and sends a
 * DoJobQuestRequest. Every method after SetData reads the questData field, so SetData has to run
 * first.
 */
using UnityEngine;
using WeldaNix;
using System.Collections.Generic;
using ClientServerCommon;
using static ClientServerCommon.QuestSystem;
using WeldaNix.ClientClass;

public class UIElemJobQuestItem : UIElemBaseQuestItem
{
    /// <summary>
    /// Holds the result of the cast in SetData. It is null when the passed data is not a
    /// JobQuestData, and the update helpers and OnDoQuest dereference it without checks.
    /// </summary>
    private JobQuestData questData;
    public UIListItemContainer listItemContainer;
    public UIButton flagClear;
    public UIButton flagNew;
    public SpriteText title;
    public UIProgressBar progressBar;
    public SpriteText stepValue;
    public UIBox costQuestPoint;
    /// <summary>
    /// Icon slots for Item costs. SetData fills them in order from index 0, one slot per Item cost.
    /// </summary>
    public List<UIElemGameIcon> costItemList;
    public UIBox rewardExp;
    public UIBox rewardGold;
    public GameObject costBg;
    public UIButton btnDo;

    public override QuestData GetQuestData()
    {
        return questData;
    }

    public override void SetData(QuestData _questData, MonoBehaviour scriptWithMethodToInvoke, string clickMethod)
    {
        // The container and the button both carry this item as Data, so a click handler can get
        // back to it. They are set before the cast check, so they hold even when SetData returns
        // early.
        listItemContainer.Data = this;

        btnDo.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        btnDo.methodToInvoke = clickMethod;
        btnDo.Data = this;

        questData = _questData as JobQuestData;

        if (questData == null)
        {
            Debug.LogError("questData as QuestSystem.JobQuestData == null");
            return;
        }

        title.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkQuestDesc, questData.QuestConfig.Name);

        // Every cost widget is hidden first, so a row filled by an earlier SetData call shows only
        // this quest's costs.
        costQuestPoint.Hide(true);

        foreach (UIElemGameIcon ugi in costItemList)
        {
            ugi.Hide(true);
        }
        // j counts Item costs only, so the slots stay packed: costs [Item A, QuestPoint 5, Item B]
        // put A in slot 0 and B in slot 1, and show -5 in the quest point box.
        int j = 0;

        for (int i = 0; i < questData.QuestConfig.GetCostCount(); ++i)
        {
            QuestConfig.Cost cost = questData.QuestConfig.GetCost(i);
            if (cost == null)
            {
                continue;
            }
            switch (cost.Type)
            {
                case QuestConfig.Cost._Type.QuestPoint:
                    costQuestPoint.Hide(false);
                    costQuestPoint.Text = "-" + cost.Count;
                    break;
                case QuestConfig.Cost._Type.Item:
                    costItemList[j].Hide(false);
                    costItemList[j].SetData(cost.ItemID);
                    costItemList[j].border.Text = "-" + cost.Count;
                    ++j;
                    break;
            }
        }

        // Only Exp and Gold rewards get a text; any other reward type is skipped.
        for (int i = 0; i < questData.QuestConfig.GetRewardCount(); ++i)
        {
            QuestConfig.Reward reward = questData.QuestConfig.GetReward(i);
            if (reward == null)
            {
                continue;
            }
            switch (reward.Type)
            {
                case QuestConfig.Reward._Type.Exp:
                    rewardExp.Text = "+" + UIDlgTaskComplete.GetRewardCount(reward);
                    break;
                case QuestConfig.Reward._Type.Gold:
                    rewardGold.Text = "+" + UIDlgTaskComplete.GetRewardCount(reward);
                    break;
            }
        }

        stepValue.Text = string.Format("{0}/{1}", questData.CurrentStep, questData.QuestConfig.FinishCount);

        // UpdateDoButton runs last, so the button's final state here depends on Finished alone,
        // even if UpdateProgress disabled it for a Progress of 100 or more.
        UpdateProgress();
        UpdateFlags();
        UpdateDoButton();
    }

    private void UpdateDoButton()
    {
        if (questData.Finished)
        {
            btnDo.controlIsEnabled = false;
        }
        else
        {
            btnDo.controlIsEnabled = true;
        }
    }

    /// <summary>
    /// Finished takes precedence over IsNew, so at most one of the two flags is visible.
    /// </summary>
    private void UpdateFlags()
    {
        if (questData.Finished)
        {
            flagClear.Hide(false);
            flagNew.Hide(true);
        }
        else if (questData.IsNew)
        {
            flagClear.Hide(true);
            flagNew.Hide(false);
        }
        else
        {
            flagClear.Hide(true);
            flagNew.Hide(true);
        }
    }

    /// <summary>
    /// Progress is a percentage. An unfinished quest at 40 gives a bar value of 0.4 and the text
    /// 40/100, and a value above 100 is written back as 100 before display.
    /// </summary>
    private void UpdateProgress()
    {
        if (questData.Finished)
        {
            progressBar.Value = 100.0f;
            progressBar.Text = "100/100";
            if(btnDo.controlIsEnabled)
            {
				btnDo.controlIsEnabled = false;
            }
        }
        else
        {
            if (questData.Progress >= 100)
            {
                questData.Progress = 100;
                if(btnDo.controlIsEnabled)
                {
				    btnDo.controlIsEnabled = false;
                }
            }
            progressBar.Value = (questData.Progress / 100.0f);
            progressBar.Text = string.Format("{0}/100", questData.Progress);
        }
    }

    /// <summary>
    /// Works in three passes over the costs: a check pass that may stop to open a dialog, a
    /// deduction pass, then progress and step handling. Nothing is deducted unless the check pass
    /// found no shortfall.
    /// </summary>
    public override void OnDoQuest()
    {
        if (QuestData.Finished)
        {
            return;
        }
       
        // Maps item ID to the amount missing. Each Item cost compares its count with the full held
        // amount, so two costs of 3 for an item held twice add 1 + 1 = 2.
        Dictionary<int, int> needPurchaseItemList = new Dictionary<int, int>();
        for (int i = 0; i < QuestData.QuestConfig.GetCostCount(); ++i)
        {
            QuestConfig.Cost cost = QuestData.QuestConfig.GetCost(i);
            if (cost == null)
            {
                continue;
            }
            switch (cost.Type)
            {
                case QuestConfig.Cost._Type.QuestPoint:
                        // A quest point shortfall returns at once, before later costs are checked,
                        // and leaves the player's points and items untouched.
                        if (cost.Count > PlayerCache.Inst.MyPlayer.AvatarData.QuestPoint)
                        {
                            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRecoverEnergy>().ShowDialog(EnergyConfig._EnergyType.QuestPoint);
                            RequestMgr.Inst.FlushAllRequest();
                            return;
                        }
                    break;
                case QuestConfig.Cost._Type.Item:
                        //只有每个任务执行的时候第一次检查 扣取
                        if (questData.Progress != 0)
                            break;
                        // An index of -1 means the item is not held, which counts as an amount of
                        // 0.
                        int consumableItemIndex = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(cost.ItemID);
                        Consumable consumableItem = consumableItemIndex != -1 ? PlayerCache.Inst.MyPlayer.AvatarData.Consumables[consumableItemIndex] : null;
                        int purchaseCount = cost.Count - ((null != consumableItem) ? consumableItem.Amount : 0);
                        if (purchaseCount > 0)
                        {
                            if (needPurchaseItemList.ContainsKey(cost.ItemID))
                            {
                                needPurchaseItemList[cost.ItemID] += purchaseCount;
                            }
                            else
                            {
                                needPurchaseItemList.Add(cost.ItemID, purchaseCount);
                            }
                        }
                    break;
            }
        }

        // 需要购买物品
        if (needPurchaseItemList.Count > 0)
        {
            // Item shortfalls are translated to shop goods. An item with no goods entry is left
            // out of the dialog, but the method still returns without doing the quest.
            Dictionary<int, int> needPurchaseGoodsList = new Dictionary<int, int>();
            foreach (KeyValuePair<int, int> kvp in needPurchaseItemList)
            {
                Goods goods = PlayerCache.Inst.GetGoodsByItemID(kvp.Key);
                if (goods == null)
                {
                    continue;
                }                
                needPurchaseGoodsList.Add(goods.GoodsID, kvp.Value);
            }
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPurchaseConfirm>().ShowMultiGoodsDialog(needPurchaseGoodsList);
            RequestMgr.Inst.FlushAllRequest();
            return;
        }
            
        // Reached only when no check in the first pass stopped the method. Item costs are taken
        // only while Progress is 0, the same condition the check pass used.
        for (int i = 0; i < QuestData.QuestConfig.GetCostCount(); ++i)
        {
            QuestConfig.Cost cost = QuestData.QuestConfig.GetCost(i);
            if (cost == null)
            {
                continue;
            }
            switch (cost.Type)
            {
                case QuestConfig.Cost._Type.QuestPoint:
                        // The deduction runs before Debug.Assert, which only checks its result.
                        bool pointsDeducted = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuTop>().AddQuestPoint(-cost.Count);
                        Debug.Assert(pointsDeducted,
                            "Internal Error");
                    break;
                case QuestConfig.Cost._Type.Item:
                    //只有每个任务执行的时候第一次检查 扣取
                        if (questData.Progress != 0)
                            break;
                        bool itemsDeducted = PlayerCache.AddConsumbleToPlayer(
                        PlayerCache.Inst.MyPlayer, cost.ItemID, -(cost.Count));
                        Debug.Assert(itemsDeducted,
                        "Internam Error");
                    break;
            }
        }

        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        questData.IsNew = false;
        // Adds ProgressPerStep and caps the result at 100; with 30 per press the sequence is 30,
        // 60, 90, 100.
        questData.Progress = Mathf.Min(questData.Progress + questData.QuestConfig.ProgressPerStep,
            100);
        // decrease quest point
        {
            // Pops the text that SetData put in the quest point box (for example -5) just above
            // that box, pushed forward by the panel Z spacing.
            Vector3 pointAdded = costQuestPoint.spriteText.transform.position;
            pointAdded.z += sysUIEnv.UIPnlMgr.PanelSpaceZ;
            pointAdded.y += 15.0f;
            GameMain.Inst.GetSysModule<SysFx>().PopPointText(pointAdded,
                costQuestPoint.Text);
        }
        // Reaching 100 completes one step: CurrentStep goes up and Progress resets to 0. The
        // button stays enabled only while CurrentStep is below FinishCount, so step 3 of 3
        // disables it.
        if (questData.Progress == 100)
        {
            questData.CurrentStep++;
            questData.Progress = 0;
            stepValue.Text = string.Format("{0}/{1}", questData.CurrentStep, questData.QuestConfig.FinishCount);
            btnDo.controlIsEnabled = (questData.CurrentStep < questData.QuestConfig.FinishCount);
            if (questData.Finished)
            {
                // Once the last step makes the quest Finished, a FinishJobQuest event is passed to
                // the goal quest system.
                QuestEvent questEvent = new QuestEvent(
                    PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.FinishJobQuest);
                GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
            }
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgTaskComplete>().ShowDialog(questData);
            UpdateFlags();
        }
        UpdateProgress();
        // The last flag is false when Progress is 0, which is the state right after a step
        // completes, and true after a partial advance.
        if (questData.Progress == 0)
        {
            RequestMgr.Inst.Request(new DoJobQuestRequest(questData.QuestID, questData.Progress, questData.CurrentStep,
                false));
        }
        else
        {
            RequestMgr.Inst.Request(new DoJobQuestRequest(questData.QuestID, questData.Progress, questData.CurrentStep,
              true));
        }
        GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(_StatsType.JobQuestDoCount, 1);
    }
    public QuestData QuestData
    {
        get { return questData; }
    }
}
