/*
 * Bottom-right battle controls. A skip button is shown during a fight only when the player cache
 * allows skipping, and a back button closes the battle summary and switches to the main menu
 * state.
 */
using WeldaNix;

using ClientServerCommon;
/// <summary>
/// Description: 战斗界面底部右栏 类.<br/>
/// </summary>
public class UIPnlBattleBottomRight : UIModule
{
    public UIButton btnSkip;
    public UIButton btnBack;

    override public bool Initialize()
    {
        if (!base.Initialize())
            return false;
        return true;
    }

    public void ShowWithSkipButton()
    {
        Show();

        if (PlayerCache.Inst.CanSkipFight)
        {
            btnSkip.Hide(false);
        }
        else
        {
            btnSkip.Hide(true);
        }

        btnBack.Hide(true);
    }

    public void ShowWithBackButton()
    {
        Show();

        btnSkip.Hide(true);
        btnBack.Hide(false);
    }

    public void EnabledBackButton(bool enabled)
    {
        // Disabling leaves the back button visible but not clickable.
        btnBack.controlIsEnabled = enabled;
    }

    void OnClickSkip(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysBtPlayer>().SetSkip(true);
        // The button is hidden once skip is set.
        btn.Hide(true);
    }

    void OnClickBack(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgBattleSummary>().Hide();
        GameMain.Inst.ChangeState(GameState.MN_MENU, null);
    }
}
