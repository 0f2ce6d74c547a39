/*
 * Hosts two tab pages and switches between them with radio buttons whose Data holds each page
 * module. Initialize binds tab1 to UIPnlQuestPageJob and tab2 to UIPnlQuestPageGoal, and keys each
 * button by that page's UI type. Show opens the page requested through SetDefaultPage, or else the
 * goal page. ShowPage then turns on the matching button, shows its page and hides the other. The
 * item pools declared here are read by the pages to build their list rows.
 */
using System.Collections.Generic;
using UnityEngine;
using static ClientServerCommon.QuestSystem;

/// <summary>
/// 任务中心
/// </summary>
public class UIPnlQuestLab : UIModule
{
    /// <summary>
    /// Page requested for the next Show, as a UI type key of tabButtons; 0 means none, and Show
    /// resets it to 0 so a request applies to one opening only.
    /// </summary>
    private int defaultPageType = 0;

    public GameObjectPool goalQuestListItemPool;
    public GameObjectPool jobQuestListItemPool;
    public GameObjectPool questListTitleItemPool;

    public UIRadioBtn tab1;
    public UIRadioBtn tab2;

    List<UIRadioBtn> rdBtns = new List<UIRadioBtn>();
    Dictionary<int, UIRadioBtn> tabButtons = new Dictionary<int, UIRadioBtn>();
    public UIPnlQuestLab()
    {
    }

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        SysUIEnv sysUiEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        tab1.Data = sysUiEnv.GetUIModule<UIPnlQuestPageJob>();
        tab2.Data = sysUiEnv.GetUIModule<UIPnlQuestPageGoal>();
        
        rdBtns.Add(tab1);
        rdBtns.Add(tab2);

        tabButtons.Add(ClientServerCommon._UIType.UIPnlQuestPageJob, tab1);
        tabButtons.Add(ClientServerCommon._UIType.UIPnlQuestPageGoal, tab2);

        return true;
    }

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        // An unset or unknown type falls back to the goal page.
        if (defaultPageType != 0 && tabButtons.ContainsKey(defaultPageType))
        {
            ShowPage(tabButtons[defaultPageType].name);
        }
        else
        {
            ShowPage(tabButtons[ClientServerCommon._UIType.UIPnlQuestPageGoal].name);
        }

        // Cleared after use so a later Show without SetDefaultPage opens the goal page again.
        defaultPageType = 0;
        UIPnlFunctionBar functionMgr = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlFunctionBar>();
        functionMgr.UpdateBarNumberTips();

        return true;
    }

    public void SetDefaultPage(int pageType)
    {
        defaultPageType = pageType;
    }

    public override void Hide()
    {
        // Hides each bound page before the panel itself, since ShowPage shows the pages as
        // separate modules.
        foreach (var item in tabButtons)
        {
            if (item.Value.Data != null)
            {
                UIModule m = (UIModule)item.Value.Data;
                m.Hide();
            }
        }
        base.Hide();
    }

    void OnClick(UIRadioBtn btn)
    {
        ShowPage(btn.name);
    }

    void ShowPage(string pageName)
    {
        foreach (var item in tabButtons)
        {
            // Pages are matched by the button's GameObject name, so each tab button needs a
            // distinct name.
            item.Value.Value = pageName == item.Value.name;

            if (item.Value.Data != null)
            {
                UIModule m = (UIModule)item.Value.Data;
                if (item.Value.Value)
                {
                    m.Show();
                }
                else
                {
                    m.Hide();
                }
            }

        }
    }

    void OnBack(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();        
    }
}
