/*
 * Shows the avatar creation prompt and the player's display name, each prefixed with a color tag
 * and read from config or the player cache.
 */
using UnityEngine;
using WeldaNix;

using ClientServerCommon;
/// <summary>
/// Description: 头像界面提示框 类.<br/>
/// </summary>
public class UIPnlAvtCrtTop : UIModule
{
    public SpriteText lbPrompt;
    public SpriteText stPlayerName;

    override public bool Initialize()
    {
        if (!base.Initialize())
            return false;

        lbPrompt = pnl.FindCtrl<SpriteText>("Prompt");
        stPlayerName = pnl.FindCtrl<SpriteText>("PlayerName");

        lbPrompt.Text = UIUtility.GetTextColorTag(GameDefines.colorWhite) + ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUITtAvtCrt,"UITtAvtCrt_Text_tips");
        stPlayerName.Text = UIUtility.GetTextColorTag(GameDefines.colorCrtAvtarTip) + PlayerCache.Inst.MyDisplayName;

        return true;
    }

    /// <summary>
    /// Called from the left panel after a style change. It switches the prompt to the second tip
    /// text and clears the name line.
    /// </summary>
    public void ShowTips2()
    {
        lbPrompt.Text = UIUtility.GetTextColorTag(GameDefines.colorWhite) + ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUITtAvtCrt, "UITtAvtCrt_Text_tips2");
        stPlayerName.Text = string.Empty;
    }
}
