/*
 * Lists active goal quests that are not daily tasks and whose DisplayType is 1, followed by a
 * title row. FillPage puts quests with ResetType 1 ahead of the rest and adds rows a few per
 * frame. It then appends the title row from UIPnlQuestLab's title pool with null Data. Show
 * registers the quest callbacks before filling, and Hide and Dispose clear the list and
 * unregister. While shown, a finished or deactivated quest's row is removed by QuestID, and an
 * unlocked Type 4 quest goes through AddGoalQuestToList, which places ResetType 1 quests at the
 * top.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static ClientServerCommon.QuestSystem;

public class UIPnlQuestPageGoal : UIModule
{
    /// <summary>
    /// Set in Initialize; its pools supply every row, so filling needs Initialize first.
    /// </summary>
    UIPnlQuestLab uiPnlQuestLab = null;    

    public UIScrollList questScrollList;

    public SpriteText titleText;

    public UIPnlQuestPageGoal() : base() { }

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        uiPnlQuestLab = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlQuestLab>();
        return true;
    }

    public override void Dispose()
    {
        ClearList();
        UnRegisterQuestCallback();
        uiPnlQuestLab = null;
        base.Dispose();
    }

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }
        RegisterQuestCallback();
        ClearList();
        StartCoroutine("FillPage");
        return true;
    }

    public override void Hide()
    {
        ClearList();
        UnRegisterQuestCallback();
        base.Hide();
    }
        
    private void RegisterQuestCallback()
    {
        SysQuest sys = GameMain.Inst.GetSysModule<SysQuest>();
        if (sys != null)
        {
            sys.AddQuestFinishedDelegate(OnQuestFinishedCb);
            sys.AddQuestUnlockDelegate(OnQuestUnLockCb);
            sys.AddQuestDeactiveDelegate(OnQuestDeactiveCb);
        }
    }

    private void UnRegisterQuestCallback()
    {
        SysQuest sys = GameMain.Inst.GetSysModule<SysQuest>();
        if (sys != null)
        {
            sys.RemoveQuestFinishedDelegate(OnQuestFinishedCb);
            sys.RemoveQuestDeactiveDelegate(OnQuestDeactiveCb);
            sys.RemoveQuestUnlockDelegate(OnQuestUnLockCb);
        }
    }

    /// <summary>
    /// 任务完成
    /// </summary>
    /// <param name="questData"></param>
    void OnQuestFinishedCb(QuestData questData)
    {
        // Only Type 4 quests are handled; a null quest is ignored here rather than asserted.
        if (questData == null || questData.QuestConfig.Type != 4)
            return;

        // The title row has null Data and is passed over.
        for (int i = 0; i < questScrollList.Count; i++)
        {
            IUIListObject listObj = questScrollList.GetItem(i);
            UIElemGoalQuestItem elem = listObj.Data as UIElemGoalQuestItem;
            if (elem != null && elem.QuestData.QuestID == questData.QuestID)
            {
                questScrollList.RemoveItem(i, true);
                break;
            }
        }
    }

    /// <summary>
    /// 任务解锁后调用的回调
    /// </summary>
    /// <param name="questData"></param>
    public void OnQuestUnLockCb(QuestData questData)
    {
        Debug.Assert(questData != null, "Internal Error");

        if (questData.QuestConfig.Type != 4)
            return;
        for (int i = 0; i < questScrollList.Count; i++)
        {
            IUIListObject listObj = questScrollList.GetItem(i);
            UIElemGoalQuestItem elem = listObj.Data as UIElemGoalQuestItem;
            // Rows with null Data, such as the title, are allowed; any quest row must not already
            // hold this quest.
            Debug.Assert(elem == null || elem.QuestData.QuestID != questData.QuestID, "Internal Error");
        }
        // AddGoalQuestToList still drops the quest unless its DisplayType is 1.
        AddGoalQuestToList(questData as GoalQuestData);
    }

    /// <summary>
    /// 任务取消激活
    /// </summary>
    /// <param name="questData"></param>
    public void OnQuestDeactiveCb(QuestData questData)
    {
        Debug.Assert(questData != null, "Internal Error");
        for (int i = 0; i < questScrollList.Count; i++)
        {
            IUIListObject listObj = questScrollList.GetItem(i);
            UIElemGoalQuestItem elem = listObj.Data as UIElemGoalQuestItem;
            if (elem != null && elem.QuestData.QuestID == questData.QuestID)
            {
                questScrollList.RemoveItem(i, true);
                break;
            }
        }
    }
    #region Fill Page

    void ClearList()
    {        
        // The string overload matches StartCoroutine("FillPage"), so a fill in progress stops
        // before the list is emptied.
        StopCoroutine("FillPage");
        questScrollList.ClearList(false);
        questScrollList.ScrollPosition = 0f;
    }


    IEnumerator FillPage()
    {
        // Waits one frame before reading quests.
        yield return null;
        LinkedList<GoalQuestData> goalQuestList = new LinkedList<GoalQuestData>();

        int idx = 0;
        while (idx < GameMain.Inst.GetSysModule<SysQuest>().GetActiveGoalQuestCount())
        {
            GoalQuestData data = GameMain.Inst.GetSysModule<SysQuest>().GetActiveGoalQuest(idx);
            // Daily tasks are skipped on this page.
            if(data.QuestConfig.IsDailyTask)
            {
                idx++;
                continue;
            }
            // AddFirst reverses the ResetType 1 quests, and AddGoalQuestToList reverses them again
            // by inserting each at index 0. With A and B of ResetType 1 and C of another type, the
            // linked list is B, A, C. Inserting B, then A at 0, then appending C gives A, B, C, so
            // SysQuest's order is kept with ResetType 1 quests first.
            if (data.QuestConfig.ResetType == 1)
            {
                goalQuestList.AddFirst(data);
            }
            else
            {
                goalQuestList.AddLast(data);
            }
            idx++;
        }

        foreach (var data in goalQuestList)
        {
            AddGoalQuestToList(data);
            // Yields a frame whenever the row count is a multiple of 4; a quest dropped by the
            // DisplayType check leaves Count unchanged.
            if (questScrollList.Count % 4 == 0)
            {
                yield return null;
            }
        }

        // The title row is added only after every quest row, so it ends the list built here.
        GameObjectPool pool = uiPnlQuestLab.questListTitleItemPool;
        GameObject titleLine = pool.AllocateItem();

        UIElemJobQuestTitleItem titleItem = titleLine.GetComponent<UIElemJobQuestTitleItem>();
        titleItem.SetTitleText();

        UIListItemContainer container = titleLine.GetComponent<UIListItemContainer>();
        // Null Data marks the title row, which the callbacks skip.
        container.Data = null;

        questScrollList.AddItem(titleLine);
    }

    void SetTitleText()
    {
    }

    bool AddGoalQuestToList(GoalQuestData data)
    {
        Debug.Assert(data != null, "Internal Error");
        if (data.QuestConfig.DisplayType != 1)
            return false;
        GameObjectPool pool = uiPnlQuestLab.goalQuestListItemPool;

        // The container and the quest element are components on the same pooled object.
        UIListItemContainer container = pool.AllocateItem().GetComponent<UIListItemContainer>();
        UIElemBaseQuestItem elem = container.GetComponent<UIElemGoalQuestItem>();
        elem.SetData(data, this, "OnDo");
        // The callbacks find the quest through this Data.
        container.Data = elem;
        // ResetType 1 quests go to the top and others to the end.
        if (data.QuestConfig.ResetType == 1)
        {
            questScrollList.InsertItem(container,0);
        }
        else
        {
            questScrollList.AddItem(container); 
        }
        return true;
    }
    #endregion

    void OnDo(UIButton btn)
    {
        // Presses whose button Data is not a quest element are ignored.
        UIElemBaseQuestItem elemQuest = btn.Data as UIElemBaseQuestItem;
        if (elemQuest == null)
        {
            return;
        }
        elemQuest.OnDoQuest();
    }
}
