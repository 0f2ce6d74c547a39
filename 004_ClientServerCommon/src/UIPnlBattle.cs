/*
 * Battle panel that shows one page module at a time behind radio tab buttons. Each tab button's
 * Data holds its page module, and its OnPage callback passes the button's own name to ShowPage.
 * ShowPage selects the matching tab, shows that page and hides the rest.
 */
using System;
using System.Collections.Generic;
using WeldaNix;

/// <summary>
/// Description: 对战面板 类.<br/>
/// </summary>
public class UIPnlBattle : UIModule
{
    protected Type defaultPage;
    protected Dictionary<Type, UIRadioBtn> tabButtons = new Dictionary<Type, UIRadioBtn>();  // Key: 对Page, Value: 对应Page的Tab按钮
    public UIRadioBtn btTab1;

    override public bool Initialize()
    {
        if (!base.Initialize())
            return false;
        SysUIEnv UIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        // Data holds the page module so ShowPage and Hide can show or hide it. The dictionary key
        // must match that type for SetDefaultPage to find it.
        btTab1.Data = UIEnv.GetUIModule<UIPnlOpponents>();
        tabButtons.Add(typeof(UIPnlOpponents), btTab1);

        foreach (var kvp in tabButtons)
        {
            kvp.Value.methodToInvoke = "OnPage";
            kvp.Value.scriptWithMethodToInvoke = this;
        }

        return true;
    }

    override public void Dispose()
    {
        SysUIEnv UIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();

        tabButtons.Clear();

        base.Dispose();
    }

    /// <summary>
    /// The chosen type is used only by the next Show, which then resets it to null.
    /// </summary>
    public void SetDefaultPage(Type pageType)
    {
        defaultPage = pageType;
    }

    override public bool Show()
    {
        if (!base.Show())
            return false;

        // 显示默认界面
        if (defaultPage != null && tabButtons.ContainsKey(defaultPage))
        {
            ShowPage(tabButtons[defaultPage].name);
        }
        else
        {
            // An unset or unregistered default falls back to the opponents page.
            ShowPage(tabButtons[typeof(UIPnlOpponents)].name);
        }
        defaultPage = null;

        return true;
    }

    override public void Hide()
    {
        foreach (var kvp in tabButtons)
        {
            if (kvp.Value.Data != null)
            {
                UIModule page = (UIModule)kvp.Value.Data;
                page.Hide();
            }
        }

        base.Hide();
    }

    protected void ShowPage(string pageName)
    {
        foreach (var kvp in tabButtons)
        {
            // Tabs are matched by GameObject name, so each tab button needs a distinct name.
            kvp.Value.Value = pageName == kvp.Value.name;

            if (kvp.Value.Data != null)
            {
                UIModule page = (UIModule)kvp.Value.Data;
                if (kvp.Value.Value)
                {
                    page.Show();
                }
                else
                {
                    page.Hide();
                }
            }
        }
    }

    protected void OnBack(UIButton btn)
    {
        Hide();
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }
    protected void OnPage(UIRadioBtn btn)
    {
        ShowPage(btn.name);
    }
}
