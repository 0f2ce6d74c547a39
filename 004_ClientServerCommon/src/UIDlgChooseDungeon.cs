/*
 * Dialog choosing between normal and hero dungeons. Each button hides it and asks SysMainMenu to
 * show dungeons with -1 and a hero flag. Initialize routes the panel's mask button, when present,
 * to OnClickBackground so a tap outside closes it.
 */
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;

public class UIDlgChooseDungeon : UIModule
{
    public override bool Initialize()
    {
        if (false == base.Initialize()) { return false; }
        if (null != PnlEx.MaskBtn)
        {
            PnlEx.MaskBtn.scriptWithMethodToInvoke = this;
            PnlEx.MaskBtn.methodToInvoke = "OnClickBackground";
        }

        return true;
    }

    void OnClickNormalDungeon(UIButton btn)
    {
        Hide();
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowDungeon(-1, false);
	}
    void OnClickHeroDungeon(UIButton btn)
    {
        Hide();
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowDungeon(-1, true);
    }

    void OnClickBackground(UIButton btn)
    {
        Hide();
    }
}
