/*
 * Lists active job and goal quests whose DisplayType is 2 in ascending DisplayIndex order, ending
 * with a title row whose element writes into midText. FillPage gathers both kinds, sorts them and
 * adds rows a few per frame, choosing the item pool by config Type. It then appends the title row
 * and stores its element in item. That field is null from ClearList until FillPage finishes, and
 * QuestUnlockDelegate uses it to tell whether the last row is the title. While shown, unlocked
 * quests are inserted at their sorted place, and finished or deactivated quests are removed by
 * QuestID.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using static ClientServerCommon.QuestSystem;

public class UIPnlQuestPageJob : UIModule
{
    UIPnlQuestLab uiPnlQuestLab = null;    

    public UIScrollList questScrollList;
    public SpriteText midText;
    /// <summary>
    /// Title row element; null from ClearList until FillPage appends the title row.
    /// </summary>
    UIElemJobQuestTitleItem item;
    public UIPnlQuestPageJob() : base() { }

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
        // midText is emptied here and rewritten by the title element once FillPage ends.
        midText.Text = String.Empty;
        StartCoroutine("FillPage");
        return true;
    }

    public override void Hide()
    {
        ClearList();
        midText.Text = String.Empty;
        UnRegisterQuestCallback();
        base.Hide();
    }

    private void RegisterQuestCallback()
    {
        SysQuest sys = GameMain.Inst.GetSysModule<SysQuest>();
        if (sys != null)
        {
            sys.AddQuestUnlockDelegate(QuestUnlockDelegate);
            sys.AddQuestDeactiveDelegate(QuestDeactiveDelegate);
            sys.AddQuestFinishedDelegate(QuestFinsihDelegate);
        }
    }

    private void UnRegisterQuestCallback()
    {
        SysQuest sys = GameMain.Inst.GetSysModule<SysQuest>();
        if (sys != null)
        {
            sys.RemoveQuestFinishedDelegate(QuestFinsihDelegate);
            sys.RemoveQuestDeactiveDelegate(QuestDeactiveDelegate);
            sys.RemoveQuestUnlockDelegate(QuestUnlockDelegate);
        }
    }

    #region Fill Page

    void ClearList()
    {
        // The string overload matches StartCoroutine("FillPage"), so a fill in progress cannot add
        // rows after the clear.
        StopCoroutine("FillPage");
        questScrollList.ClearList(false);
        questScrollList.ScrollPosition = 0f;
        item = null;
    }

    /// <summary>
    /// Orders by DisplayIndex ascending: comparing 3 with 5 gives -2, so 3 comes first.
    /// </summary>
    static int CompareQuestDisplayIndex(QuestData a, QuestData b)
    {
        return a.QuestConfig.DisplayIndex - b.QuestConfig.DisplayIndex;
    }

    IEnumerator FillPage()
    {
        // Waits one frame before reading quests.
        yield return null;

        SysQuest sysQuest = GameMain.Inst.GetSysModule<SysQuest>();

        List<QuestData> questList = new List<QuestData>();

        int i = 0;
        // Job quests with DisplayType 2 are gathered first, then goal quests; the sort below
        // merges the two kinds.
        while (i < sysQuest.GetActiveJobQuestCount())
        {
            JobQuestData questData = sysQuest.GetActiveJobQuest(i);
            if (questData.QuestConfig.DisplayType != 2)
            {
                i++;
                continue;
            }

            questList.Add(questData);
            i++;
        }

        int idx = 0;
        while (idx < sysQuest.GetActiveGoalQuestCount())
        {
            GoalQuestData questData = sysQuest.GetActiveGoalQuest(idx);
            if (questData.QuestConfig.DisplayType != 2)
            {
                idx++;
                continue;
            }

            questList.Add(questData);
            idx++;
        }

        // List.Sort is not stable, so quests sharing a DisplayIndex may come out in any order.
        questList.Sort(CompareQuestDisplayIndex);

        foreach (var questData in questList)
        {
            GameObjectPool pool = null;
            // Type 4 uses the goal pool and Type 2 the job pool; other Types get no row.
            if (questData.QuestConfig.Type == 4)
            {
                pool = uiPnlQuestLab.goalQuestListItemPool;
            }
            else if (questData.QuestConfig.Type == 2)
            {
                pool = uiPnlQuestLab.jobQuestListItemPool;
            }

            if (pool != null)
            {
                UIListItemContainer itemContainer = pool.AllocateItem().GetComponent<UIListItemContainer>();
                // This local shadows the item field, which is why the title element is stored
                // through this.item below.
                UIElemBaseQuestItem item = itemContainer.GetComponent<UIElemBaseQuestItem>();

                item.SetData(questData, this, "OnDo");
                itemContainer.Data = item;
                questScrollList.AddItem(itemContainer);

                // Yields a frame whenever the row count is a multiple of 4, so a long list is
                // built over several frames.
                if (questScrollList.Count % 4 == 0)
                {
                    yield return null;
                }
            }
        }
        GameObjectPool titlepool = uiPnlQuestLab.questListTitleItemPool;
        GameObject titleLine = titlepool.AllocateItem();
        UIListItemContainer containeritem = titleLine.GetComponent<UIListItemContainer>();
        // Null Data marks the title row; ExistInScrollList, GetNewElemIndex and
        // QuestDeactiveDelegate skip it.
        containeritem.Data = null;
        // Once set, QuestUnlockDelegate treats the last row as the title and inserts before it.
        this.item = titleLine.GetComponent<UIElemJobQuestTitleItem>();
        this.item.SetTitleText(midText);
        questScrollList.AddItem(titleLine);
    }

    #endregion

    void OnDo(UIButton btn)
    {
        UIElemBaseQuestItem elemQuest = btn.Data as UIElemBaseQuestItem;
        if (elemQuest == null)
        {
            return;
        }
        UIDlgTaskComplete taskDlg = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgTaskComplete>();
            
        // Presses are ignored while UIDlgTaskComplete is shown.
        if(taskDlg.IsShown)
            return;
        elemQuest.OnDoQuest();
    }

    /// <summary>
    /// Returns whether any quest row holds this QuestID. Rows that are not containers, or whose
    /// Data is not a quest element such as the title, are skipped.
    /// </summary>
    bool ExistInScrollList(QuestData questData)
    {
        for (int i = 0; i < questScrollList.Count; i++)
        {
            UIListItemContainer itemContainer = questScrollList.GetItem(i) as UIListItemContainer;
            if (itemContainer == null)
            {
                continue;
            }
            UIElemBaseQuestItem questItem = itemContainer.Data as UIElemBaseQuestItem;
            if (questItem == null)
            {
                continue;
            }

            if (questItem.GetQuestData().QuestID == questData.QuestID)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Finds where a quest goes to keep DisplayIndex order: the first quest row whose DisplayIndex
    /// is greater than or equal to the new one. For rows with indices 1, 4 and 7 and a new quest of
    /// 5, it returns 2. With no such row it returns int.MaxValue, which the caller clamps.
    /// </summary>
    int GetNewElemIndex(QuestData questData)
    {
        for (int i = 0; i < questScrollList.Count; i++)
        {
            UIListItemContainer itemContainer = questScrollList.GetItem(i) as UIListItemContainer;
            if (itemContainer == null)
            {
                continue;
            }
            UIElemBaseQuestItem questItem = itemContainer.Data as UIElemBaseQuestItem;
            if (questItem == null)
            {
                continue;
            }

            if (questItem.GetQuestData().QuestConfig.DisplayIndex >= questData.QuestConfig.DisplayIndex)
            {
                return i;
            }
        }
        return int.MaxValue;
    }

    private void QuestUnlockDelegate(QuestData questData)
    {
        // Ignored while the page is hidden; the next FillPage reads the active quests again.
        if (IsShown == false)
        {
            return;
        }

        if (questData == null || questData.QuestConfig.DisplayType != 2)
        {
            return;
        }

        // Skips quests already listed, such as one FillPage has already added.
        if (ExistInScrollList(questData))
        {
            return;
        }

        UIListItemContainer elemContainer = null;
        // Here the pool is picked by the quest's runtime class, JobQuestData or GoalQuestData,
        // rather than by config Type as in FillPage; any other class adds nothing.
        if (questData as JobQuestData != null)
        {
            GameObject itemGo = uiPnlQuestLab.jobQuestListItemPool.AllocateItem();
            elemContainer = itemGo.GetComponent<UIListItemContainer>();
            UIElemBaseQuestItem elem = itemGo.GetComponent<UIElemJobQuestItem>();
            elem.SetData(questData, this, "OnDo");
            elemContainer.Data = elem;
        }
        else if (questData as GoalQuestData != null)
        {
            GameObject itemGo = uiPnlQuestLab.goalQuestListItemPool.AllocateItem();
            elemContainer = itemGo.GetComponent<UIListItemContainer>();
            UIElemBaseQuestItem elem = itemGo.GetComponent<UIElemGoalQuestItem>();
            elem.SetData(questData, this, "OnDo");
            elemContainer.Data = elem;
        }

        if (elemContainer != null)
        {
            // The clamp keeps the title row last: with 5 rows (4 quests and the title), MaxValue
            // becomes 4, placing the quest before the title. Before the title row exists the
            // quest may go at the end.
            int index = Mathf.Clamp(GetNewElemIndex(questData), 0, item == null ? questScrollList.Count : questScrollList.Count - 1);
            questScrollList.InsertItem(elemContainer, index);
            // Refreshes the title text once the new row is in place.
            if (item != null)
                item.SetTitleText(midText);
        }
    }

    private void QuestDeactiveDelegate(QuestData questData)
    {
        if (IsShown == false)
        {
            return;
        }

        if (questData == null)
        {
            return;
        }

        // Removes the first row whose QuestID matches; the title row and non-container rows are
        // skipped.
        for (int i = 0; i < questScrollList.Count; i++)
        {
            UIListItemContainer itemContainer = questScrollList.GetItem(i) as UIListItemContainer;
            if (itemContainer == null)
            {
                continue;
            }
            UIElemBaseQuestItem questItem = itemContainer.Data as UIElemBaseQuestItem;
            if (questItem == null)
            {
                continue;
            }

            if (questItem.GetQuestData().QuestID == questData.QuestID)
            {
                questScrollList.RemoveItem(i, true);
                break;
            }
        }
    }

    /// <summary>
    /// A finished quest is handled like a deactivated one, so its row is removed.
    /// </summary>
    private void QuestFinsihDelegate(QuestData questData)
    {
        QuestDeactiveDelegate(questData);
    }
}
