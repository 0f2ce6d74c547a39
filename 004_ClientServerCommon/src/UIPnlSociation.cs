/*
 * Hosts four tabs. Each tab button's Data holds one sub-panel module taken from SysUIEnv. ShowPage
 * marks the tab whose button name matches, shows its module and hides the modules of the other
 * tabs. Show opens the page set through SetDefaultPage, or the friends page when none was set, and
 * then clears that choice. Hide hides every sub-panel before hiding itself.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix;
using System;

public class UIPnlSociation : UIModule
{
    public UIRadioBtn slaveTabButton;
    public UIRadioBtn friendTabButton;
    public UIRadioBtn fansTabButton;
    public UIRadioBtn unionTabButton;
	public GameObjectPool friendItemPool;

    /// <summary>
    /// Holds a page type for the next Show only, because Show resets it to null.
    /// </summary>
    System.Type defaultPage = null;
    System.Collections.Generic.Dictionary<System.Type, UIRadioBtn> tabButtons = new System.Collections.Generic.Dictionary<System.Type, UIRadioBtn>();

    public override bool Initialize()
    {
        if (!base.Initialize()) { return false; }

        SysUIEnv env = GameMain.Inst.GetSysModule<SysUIEnv>();
        slaveTabButton.Data = env.GetUIModule<UIPnlSlave>();
        friendTabButton.Data = env.GetUIModule<UIPnlFriends>();
        fansTabButton.Data = env.GetUIModule<UIPnlFans>();
        unionTabButton.Data = env.GetUIModule<UIPnlUnion>();   
  
        tabButtons.Add(typeof(UIPnlSlave), slaveTabButton);
        tabButtons.Add(typeof(UIPnlFriends), friendTabButton);
        tabButtons.Add(typeof(UIPnlFans), fansTabButton);
        tabButtons.Add(typeof(UIPnlUnion), unionTabButton);

        return true;
    }

    public override bool Show()
    {
        if (!base.Show()) { return false; }

        // A type with no tab falls back to the friends tab.
        if (defaultPage != null && tabButtons.ContainsKey(defaultPage))
        {
            ShowPage(tabButtons[defaultPage].name);
        }
        else
        {
            ShowPage(tabButtons[typeof(UIPnlFriends)].name);
        }

        defaultPage = null;

        return true;
    }

    public override void Hide()
    {
        foreach (var kvp in tabButtons)
        {
            // Tabs whose Data holds no module are skipped.
            if (kvp.Value.Data != null)
            {
                UIModule module = (UIModule)kvp.Value.Data;
                module.Hide();
            }
        }

        base.Hide();
    }

    public void SetDefaultPage(System.Type pageType)
    {
        defaultPage = pageType;
    }

    void ShowPage(string pageName)
    {
        foreach (var kvp in tabButtons)
        {
            // Pages are matched by the button's GameObject name. If two buttons shared a name,
            // both of their modules would be shown.
            kvp.Value.Value = ((pageName == kvp.Value.name) ? true : false);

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

    void OnClick(UIRadioBtn btn)
    {
        ShowPage(btn.name);
    }

    void OnBack(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }
}
