/*
 * Hosts five message sub-panels behind radio-button tabs. Each tab holds its panel module in Data,
 * and tabButtons maps each panel type to its tab. Initialize sets up both links, and Show hides
 * the guild tab when the player has no guild. Show then opens the page chosen by SetDefaultPage,
 * or the battle page if none was chosen, and clears that choice so the next Show falls back to the
 * battle page. ShowPage is reached from Show or from a tab click, and Hide hides every sub-panel
 * before hiding itself.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 消息界面功能页面管理
/// </summary>
public class UIPnlMessageLab : UIModule
{
    /// <summary>
    /// Read and reset to null inside Show, so a value set through SetDefaultPage applies to one
    /// opening only.
    /// </summary>
    protected Type defaultPage;                             //首次进入消息界面的时候默认的页面界面	
    public UIRadioBtn tab1;
    public UIRadioBtn tab2;
    public UIRadioBtn tab3;
    public UIRadioBtn tab4;
    public UIRadioBtn tab5;

    /// <summary>
    /// Dictionary.Add throws on a duplicate key, so Initialize must run once per instance; Dispose
    /// clears this map again.
    /// </summary>
    protected Dictionary<Type, UIRadioBtn> tabButtons = new Dictionary<Type, UIRadioBtn>();

    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();

        // Data holds the module itself so ShowPage and Hide can cast it back to UIModule and show
        // or hide it.
        tab1.Data = sysUIEnv.GetUIModule<UIPnlMessageBattle>();
        tab2.Data = sysUIEnv.GetUIModule<UIPnlMessageWorld>();
        tab3.Data = sysUIEnv.GetUIModule<UIPnlMessageSingle>();
        tab4.Data = sysUIEnv.GetUIModule<UIPnlMessageGuild>();
        tab5.Data = sysUIEnv.GetUIModule<UIPnlMessageStatues>();

        // Add associations between name and button
        tabButtons.Add(typeof(UIPnlMessageBattle), tab1);
        tabButtons.Add(typeof(UIPnlMessageWorld), tab2);
        tabButtons.Add(typeof(UIPnlMessageSingle), tab3);
        tabButtons.Add(typeof(UIPnlMessageGuild), tab4);
        tabButtons.Add(typeof(UIPnlMessageStatues), tab5);

        return true;
    }

    public void SetDefaultPage(Type pageType)
    {
        defaultPage = pageType;
    }

    public override void Dispose()
    {
        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        tabButtons.Clear();
        base.Dispose();
    }

    public override bool Show()				//每次点击消息按钮，此方法都被调用，这样保证在消息界面切换出去后再次点击消息按钮会回到默认界面
    {
        if (!base.Show())
            return false;

        // Hide the tab guild
        tab4.Hide(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild == null);

        // A type that was never registered falls through to the battle tab instead of failing on
        // the dictionary lookup.
        if (defaultPage != null && tabButtons.ContainsKey(defaultPage))
        {
            ShowPage(tabButtons[defaultPage].name);
        }
        else
        {
            ShowPage(tabButtons[typeof(UIPnlMessageBattle)].name);
        }

        defaultPage = null;

        return true;
    }

    public override void Hide()
    {
        foreach (KeyValuePair<Type, UIRadioBtn> tab in tabButtons)
        {
            if (tab.Value.Data != null)
            {
                UIModule module = (UIModule)tab.Value.Data;
                module.Hide();
            }
        }

        base.Hide();
    }

    /// <summary>
    /// 按钮响应事件
    /// </summary>
    /// <param name="btn"></param>
    protected void OnClick(UIRadioBtn btn)
    {
        ShowPage(btn.name);		//根据页面名称来显示页面
    }

    /// <summary>
    /// 根据页面名称来显示相应的页面
    /// </summary>
    /// <param name="pageName"></param>
    public void ShowPage(string pageName)
    {
        if (ExistInTabButtons(pageName) == false)
        {
            Debug.Log(pageName + " doesn't exist!");
            // Unknown names fall back to this fixed name, which the loop below then compares with
            // the tab names like any other.
            pageName = "TabBattleMsg";
        }


        foreach (KeyValuePair<Type, UIRadioBtn> tab in tabButtons)
        {
            // Pages are matched by the tab button's object name, not by type; each tab whose name
            // differs is deselected and its module hidden.
            tab.Value.Value = (pageName == tab.Value.name);

            if (tab.Value.Data != null)
            {
                UIModule module = (UIModule)tab.Value.Data;

                if (tab.Value.Value)
                    module.Show();
                else
                    module.Hide();
            }
        }
    }

    /// <summary>
    /// 判断是否存在这个按钮
    /// </summary>
    /// <param name="pageName"></param>
    /// <returns></returns>
    protected bool ExistInTabButtons(string pageName)
    {
        foreach (KeyValuePair<Type, UIRadioBtn> tab in tabButtons)
        {
            // A null pageName gives false here because string.Equals(null) is false, so ShowPage
            // takes its fallback name.
            if (tab.Value.name.Equals(pageName))
                return true;
        }
        return false;
    }


    /// <summary>
    /// 按钮响应事件
    /// </summary>
    /// <param name="btn"></param>
    protected void OnBack(UIButton btn)		//返回界面
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }
}
