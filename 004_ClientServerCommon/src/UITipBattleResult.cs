/*
 * Shows a win or lose mark with a matching sound; both marks stay in place and are switched on and
 * off by alpha.
 */
using UnityEngine;

public class UITipBattleResult : UIModule
{
    public UIBox winMark;
    public UIBox looseMark;

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        // The panel is scaled by the UI camera rate on x and y and by the module rate on z, and
        // both marks then start fully transparent.
        float backgroundScale = GameMain.Inst.GetSysModule<SysUIEnv>().UICameraScaleRate;
        PnlObj.transform.localScale = new Vector3(backgroundScale, backgroundScale, GameMain.Inst.GetSysModule<SysUIEnv>().UIModuleScaleRate);
        winMark.SetColor(new Color(1, 1, 1, 0));
        looseMark.SetColor(new Color(1, 1, 1, 0));
        return true;
    }

    /// <summary>
    /// true makes the win mark opaque and plays the win sound; false does the same for the lose
    /// mark.
    /// </summary>
    public void ShowMark(bool result)
    {
        Show();

        if (result)
        {
            winMark.SetColor(new Color(1, 1, 1, 1));
            looseMark.SetColor(new Color(1, 1, 1, 0));

            GameMain.Inst.GetSysModule<SysFx>().PlaySound("YouWin", false, 1f);
        }
        else
        {
            winMark.SetColor(new Color(1, 1, 1, 0));
            looseMark.SetColor(new Color(1, 1, 1, 1));

            GameMain.Inst.GetSysModule<SysFx>().PlaySound("YouLose", false, 1f);
        }
    }

    public override void Hide()
    {
        base.Hide();
    }

    /// <summary>
    /// Going back hides the battle summary dialog and switches the game to the main menu state.
    /// </summary>
    protected void OnBack(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgBattleSummary>().Hide();

        GameMain.Inst.ChangeState(GameState.MN_MENU, null);
    }
}
