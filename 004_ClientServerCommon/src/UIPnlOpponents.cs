/*
 * Shows the challenge screen: the player's own avatar, name, battle power and equipped weapons,
 * beside a fixed set of opponent slots. Show queries new opponents only when the refresh delay has
 * passed, and SetOpponents stores the list that arrives and fills the slots again. On each poll,
 * UpdateUI turns the refresh button into a countdown and disables it while the delay is pending.
 * Clicking an opponent's icon or challenge button queries that player and records this panel as
 * the default main menu panel.
 */
using WeldaNix.ClientClass;
using System.Collections.Generic;

/// <summary>
/// 挑战界面
/// </summary>
public class UIPnlOpponents : UIModule
{
    /// <summary>
    /// Null until SetOpponents runs; ShowOpponentInfo then puts null into every slot.
    /// </summary>
    protected List<SocialUnit> opponents;

    public UIButton btRefresh;

    public UIElemAvatarIcon selfAvatarIcon;
    public SpriteText selfName;
    public UIBox selfPower;
    public List<UIElemWeaponIcon> uiSelfWeapons;
    public List<UIElemFighterListItem> uiOpponents;

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        return true;
    }
    /// <summary>
    /// 单击头像查看对手信息 
    /// </summary>
    /// <param name="btn"></param>
    private void OnClickIconBtn(UIButton btn)
    {
        UIElemFighterListItem e = btn.Data as UIElemFighterListItem;

        RequestMgr.Inst.Request(new QueryPlayerDataRequest(
            e.PlayerData.GameAccountID,
            ClientServerCommon._CombatType.COMBAT_FROM_RANDOM_LIST,
            UIDlgPlayerProfile.Mode.PlayerInfo));

        PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(ClientServerCommon._UIType.UIPnlOpponents);
    }

    public void SetOpponents(List<SocialUnit> opponents)
    {
        this.opponents = opponents;
        ShowOpponentInfo();
    }

    public override void Dispose()
    {
        base.Dispose();
    }

    private void UpdateRefreshDelayTime()
    {
        if (!IsShown)
            return;

        // A delay of 0 means nothing is pending. Otherwise the remaining difference is formatted;
        // for example, a delay of 65000 at time 5000 passes 60000 to Time2String.
        if (PlayerCache.Inst.GameContext.RefreshOpponentDelayTime != 0 &&
            PlayerCache.Inst.GameContext.RefreshOpponentDelayTime > PlayerCache.Inst.TimeSinceLoginTime)
        {
            string str = GameDefines.Time2String(PlayerCache.Inst.GameContext.RefreshOpponentDelayTime - PlayerCache.Inst.TimeSinceLoginTime);
            // The text is compared before assigning, so the button changes only when the shown
            // string changes.
            if (btRefresh.Text == str)
                return;

            btRefresh.Text = str;
            btRefresh.controlIsEnabled = false;
        }
        else
        {
            // Empty text means the button is already enabled, so on most polls this branch does
            // nothing.
            if (btRefresh.Text == string.Empty)
                return;

            btRefresh.Text = string.Empty;
            btRefresh.controlIsEnabled = true;
        }
    }


    public override void UpdateUI()
    {
        base.UpdateUI();

        UpdateRefreshDelayTime();
    }


    public override bool Show()
    {
        if (!base.Show())
            return false;

        // Strictly less than: when the delay equals the current time, Show sends no query, yet
        // UpdateRefreshDelayTime still enables the button.
        if (PlayerCache.Inst.GameContext.RefreshOpponentDelayTime < PlayerCache.Inst.TimeSinceLoginTime)
        {
            RequestMgr.Inst.Request(new QueryOppponetRequest());
        }

        ShowSelfInfo();
        ShowOpponentInfo();
        return true;
    }

    public override void Hide()
    {
        base.Hide();
    }

    protected void ShowSelfInfo()
    {
        UIMainMenuTemplate mainWnd = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        AvatarData avatarDta = PlayerCache.Inst.MyPlayer.AvatarData;

        //设置右侧头像信息
        selfAvatarIcon.SetData(avatarDta.SocialUnit);

        selfName.Text = PlayerCache.GetPlayerName(avatarDta.SocialUnit);
        selfPower.Text = PlayerCache.GetBattlePowerString(avatarDta.SocialUnit.BattlePower);

        //设置武器信息 设置自己最厉害的五个武器，无武器的设置空白
        List<Weapon> ws = PlayerCache.Inst.GetEquippedWeapons();
        // Slots beyond the number of equipped weapons get null; any weapons beyond the slot count
        // are not shown.
        for (int i = 0; i < uiSelfWeapons.Count; ++i)
        {
            uiSelfWeapons[i].SetData(i < ws.Count ? ws[i] : null, mainWnd.QualityTemplate);
        }

    }

    protected void ShowOpponentInfo()
    {
        for (int i = 0; i < uiOpponents.Count; ++i)
        {
            // Slot i gets opponents[i], or null when the list is missing or shorter. The handlers
            // are passed as string names, so renaming OnConflict or OnClickIconBtn needs these
            // literals changed.
            uiOpponents[i].SetData(
                opponents != null && i < opponents.Count ? opponents[i] : null,
                false,
                this, "OnConflict",
                "OnClickIconBtn");
        }
    }

    /// <summary>
    /// 响应界面的挑战按钮回调消息
    /// </summary>
    /// <param name="btn"></param>
    protected void OnConflict(UIButton btn)
    {
        UIElemFighterListItem item = (UIElemFighterListItem)btn.Data;

        // Unlike OnClickIconBtn, this request passes no profile mode.
        RequestMgr.Inst.Request(new QueryPlayerDataRequest(
            item.PlayerData.GameAccountID,
            ClientServerCommon._CombatType.COMBAT_FROM_RANDOM_LIST));

        PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(ClientServerCommon._UIType.UIPnlOpponents);
    }

    protected void OnRefresh(UIButton btn)
    {
        RequestMgr.Inst.Request(new QueryOppponetRequest());
    }
}
