/// <summary>
/// Confirmation dialog for buying follower protection. Show displays the cost for the player's
/// current level, and OK sends the request, then sets the cached protect time and deducts that cost
/// from RealMoney locally before closing.
/// </summary>
public class UIDlgMessageFollowerProtect : UIModule
{
    public SpriteText costText;


    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;
        return true;
    }

    public override bool Show()
    {
        if (!base.Show())
            return false;
        int level = PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level;
        costText.Text = ClientServerCommon.ConfigDatabase.levelConfig.GetLevelData(level).SlaveSetting.ProtectCost.ToString();
        return true;
    }

    public override void Hide()
    {
        base.Hide();
    }

    protected void OnOK(UIButton button)
    {
        RequestMgr.Inst.Request(new OpenProtectFollowerRequest());

        PlayerCache.Inst.MyPlayer.AvatarData.MasterFollowerUnit.ProtectTime = ClientServerCommon.ConfigDatabase.followerConfig.OpenFollowerProtectTime;
        int level = PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level;
        // The cost is reread from the level config for the current level, which matches what Show
        // displayed unless the level changed in between.
        PlayerCache.Inst.MyPlayer.RealMoney -= ClientServerCommon.ConfigDatabase.levelConfig.GetLevelData(level).SlaveSetting.ProtectCost;
        Hide();

    }

    protected void OnClose(UIButton button)
    {
        Hide();
    }
}
