/*
 * Lists active goal quests whose config DisplayType is 3, building rows from the goal item pool
 * owned by UIPnlQuestLab. Show registers quest callbacks, clears the list and starts FillPage,
 * which adds rows a few per frame; Hide and Dispose clear the list and unregister. While shown, a
 * finished quest of Type 4 and ResetType 1 is removed, an unlocked one of that kind is added, and
 * a deactivated quest is removed whatever its type. Rows are matched to quests through each row's
 * Data.
 */
using UnityEngine;
using System.Collections;
using static ClientServerCommon.QuestSystem;

public class UIPnlQuestPageDaily : UIModule
{
    /// <summary>
    /// Set in Initialize; AddGoalQuestToList reads its pool, so rows can only be built after
    /// Initialize.
    /// </summary>
    UIPnlQuestLab uiPnlQuestLab = null;

    UIScrollList questScrollList;
    SpriteText titleText;

    public UIPnlQuestPageDaily() : base() { }
    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        uiPnlQuestLab = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlQuestLab>();
        // Needs a control named "ScrollList" in the panel; every list operation here goes through
        // it.
        questScrollList = pnl.FindCtrl<UIScrollList>("ScrollList");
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
        Debug.Log("DailyPage Show");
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
            // Removal by method group works because delegates made from the same method on the
            // same instance compare equal.
            sys.RemoveQuestFinishedDelegate(OnQuestFinishedCb);
            sys.RemoveQuestDeactiveDelegate(OnQuestDeactiveCb);
            sys.RemoveQuestUnlockDelegate(OnQuestUnLockCb);
        }
    }

    void OnQuestFinishedCb(QuestData questData)
    {
        // Only quests with Type 4 and ResetType 1 are handled; others return at once.
        if (questData == null || questData.QuestConfig.Type != 4 || questData.QuestConfig.ResetType != 1)
            return;
        for (int i = 0; i < questScrollList.Count; i++)
        {
            IUIListObject listObj = questScrollList.GetItem(i);
            UIElemGoalQuestItem elem = listObj.Data as UIElemGoalQuestItem;
            if (elem.QuestData.QuestID == questData.QuestID)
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
        if (questData.QuestConfig.Type != 4 || questData.QuestConfig.ResetType != 1)
            return;
        for (int i = 0; i < questScrollList.Count; i++)
        {
            IUIListObject listObj = questScrollList.GetItem(i);
            UIElemGoalQuestItem elem = (UIElemGoalQuestItem)listObj.Data;
            // Checks that no row already holds this quest, since AddGoalQuestToList does not look
            // for duplicates.
            Debug.Assert(elem.QuestData.QuestID != questData.QuestID, "Internal Error");
        }
        // AddGoalQuestToList still drops the quest unless its DisplayType is 3.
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
            UIElemGoalQuestItem elem = (UIElemGoalQuestItem)listObj.Data;
            if (elem.QuestData.QuestID == questData.QuestID)
            {
                questScrollList.RemoveItem(i, true);
                break;
            }
        }
    }

    #region Fill Page

    void ClearList()
    {
        // The string overload matches StartCoroutine("FillPage"), so a fill still running stops
        // before the list is emptied.
        StopCoroutine("FillPage");
        questScrollList.ClearList(false);
        questScrollList.ScrollPosition = 0f;
    }

	IEnumerator FillPage()
    {
        // Waits one frame before reading quests.
        yield return null;
        int idx = 0;
        while (idx < GameMain.Inst.GetSysModule<SysQuest>().GetActiveGoalQuestCount())
        {
            GoalQuestData data = GameMain.Inst.GetSysModule<SysQuest>().GetActiveGoalQuest(idx);
            AddGoalQuestToList(data);
            // Yields a frame whenever the row count is a multiple of 4. The test reads Count, not
            // idx, so with no rows yet and three quests of another DisplayType first, the loop
            // waits three frames.
            if (questScrollList.Count % 4 == 0)
            {
                yield return null;
            }
            idx++;
        }
    }

    bool AddGoalQuestToList(GoalQuestData data)
    {
        Debug.Assert(data != null, "Internal Error");
        if (data.QuestConfig.DisplayType != 3)
            return false;
        GameObjectPool pool = uiPnlQuestLab.goalQuestListItemPool;

        GameObject go = pool.AllocateItem();
        UIElemBaseQuestItem elem = go.GetComponent<UIElemGoalQuestItem>();
        elem.SetData(data, this, "OnDo");

        questScrollList.AddItem(go);
        // The new row is the last one; its Data is set to the element so the callbacks can match
        // rows by QuestID.
        questScrollList.GetItem(questScrollList.Count - 1).Data = elem;
        return true;
    }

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


    #endregion
    
}
