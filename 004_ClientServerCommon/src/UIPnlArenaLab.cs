/*
 * A two-tab arena panel. Each radio tab carries its page module as Data. ShowPage shows the module
 * whose tab name matches and hides the other. Show opens the page requested through
 * SetDefaultPage, or the register page otherwise. The request applies to one Show only.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIPnlArenaLab:UIModule
{
    private Type defaultPage;
    private List<UIRadioBtn> rdBtns = new List<UIRadioBtn>();
    private Dictionary<Type, UIRadioBtn> tabButtons = new Dictionary<Type,UIRadioBtn>();
    public UIRadioBtn tab1, tab2;

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        SysUIEnv env = GameMain.Inst.GetSysModule<SysUIEnv>();

        tab1.Data = env.GetUIModule<UIPnlArenaPageRegister>();
        tab2.Data = env.GetUIModule<UIPnlArenaPageResult>();

        rdBtns.Add(tab1);
        rdBtns.Add(tab2);

        tabButtons.Add(typeof(UIPnlArenaPageRegister), tab1);
        tabButtons.Add(typeof(UIPnlArenaPageResult), tab2);
        
        return true;
    }

    public override void Dispose()
    {
        tabButtons.Clear();
        base.Dispose();
    }
    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        // The result tab is hidden when there are no finished tournaments, and shown otherwise.
        if (PlayerCache.Inst.TournamentEndList.Count == 0)
        {
            tab2.Hide(true);
        }
        else
        {
            tab2.Hide(false);
        }

        // defaultPage is cleared after use, so a later Show without a new SetDefaultPage call
        // opens the register page.
        if (defaultPage != null && tabButtons.ContainsKey(defaultPage))
        {
            ShowPage(tabButtons[defaultPage].name);
        }
        else
        {
            ShowPage(tabButtons[typeof(UIPnlArenaPageRegister)].name);
        }

        defaultPage = null;
        return true;
    }

    public void SetDefaultPage(Type pageType)
    {
        defaultPage = pageType;
    }

    /// <summary>
    /// Hides both page modules before the panel itself, so no page stays visible after the panel is
    /// closed.
    /// </summary>
    public override void Hide()
    {
        foreach (var kvp in tabButtons)
        {
            if (kvp.Value.Data != null)
            {
                UIModule module = (UIModule)kvp.Value.Data;
                module.Hide();
            }
        }

        base.Hide();
    }

    private void OnClick(UIRadioBtn btn)
    {
        ShowPage(btn.name);
    }

    /// <summary>
    /// Pages are matched by the tab GameObject's name. A name matching no tab unchecks every tab
    /// and hides every page.
    /// </summary>
    public void ShowPage(string pageName)
    {
        foreach (var kvp in tabButtons)
        {
            kvp.Value.Value = pageName == kvp.Value.name;
            if (kvp.Value.Data != null)
            {
                UIModule module = (UIModule)kvp.Value.Data;
                if (kvp.Value.Value)
                {
                    module.Show();
                }
                else
                {
                    module.Hide();
                }
            }
        }
    }

    private void OnBack(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }
};
