using WeldaNix;
using UnityEngine;
using ClientServerCommon;
using System;

public class UIPnlMainMenuLeftDown : UIModule
{
    public UIButton sociateButton;
    private System.Type defaultSocialType = typeof(UIPnlFriends);

    public override bool Initialize()
    {
        if (false == base.Initialize())
        {
            return false;
        }

        return true;
    }

    public override void Dispose()
    {
        base.Dispose();
    }

    public override bool Show()
    {
        if (false == base.Show())
        {
            return false;
        }

        // The flag is passed on, but ShowFunctionBar always shows the bar.
        ShowFunctionBar(PlayerCache.Inst.GameContext.IsFunctionBarShown);
        return true;
    }

    public override void Hide()
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlFunctionBar>().Hide();
        base.Hide();
    }

    public void ShowFunctionBar(bool tf)
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlFunctionBar>().Show();
    }


    protected void OnClickFunction(UIButton btn)
    {
    }

    protected void OnClickSociate(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowSociation(this.defaultSocialType);
        // A DefaultSocialType set from outside applies to one opening only. After that it goes
        // back to friends.
        this.defaultSocialType = typeof(UIPnlFriends);
    }

    public System.Type DefaultSocialType
    {
        get
        {
            return this.defaultSocialType;
        }
        set
        {
            this.defaultSocialType = value;
        }
    }
}
