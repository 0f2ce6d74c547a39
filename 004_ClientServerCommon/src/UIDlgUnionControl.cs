/*
 * Lets a guild officer change another member's authority rank or expel them, each through a
 * confirmation dialog. ShowDlgUnionControl shows the module and calls RefreshData. RefreshData
 * stores the member in memberData, points four authority items and the kick button back at this
 * module's handlers, and enables kicking only when the viewer's rank allows it. Each button click
 * builds a UIDlgMessage confirmation. Its OK callback updates the cached guild state, refreshes
 * any open union screens and sends the matching request. memberData is shared by the click
 * handlers and callbacks, so RefreshData must run before any of them.
 */
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIDlgUnionControl : UIModule
{
    public UIButton btnKickOut;
    public UIElemArenaGroupItem authorityItem2;
    public UIElemArenaGroupItem authorityItem3;
    public UIElemArenaGroupItem authorityItem4;
    public UIElemArenaGroupItem authorityItem5;

    public delegate void OnSetDone(int data);
    /// <summary>
    /// The member the dialog acts on; set by RefreshData, then read and changed by the authority
    /// callback.
    /// </summary>
    private WeldaNix.ClientClass.GuildUnit memberData;
    /// <summary>
    /// Multicast of the four authority items' OnSetAuthorityDone handlers, built in Initialize and
    /// dropped by Hide.
    /// </summary>
    private OnSetDone doneHandler = null;
    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        // Subscriptions are added only here, and Hide clears them.
        doneHandler += authorityItem2.OnSetAuthorityDone;
        doneHandler += authorityItem3.OnSetAuthorityDone;
        doneHandler += authorityItem4.OnSetAuthorityDone;
        doneHandler += authorityItem5.OnSetAuthorityDone;

        return true;
    }

    public override bool Show()
    {
        if (!base.Show())
            return false;

        return true;
    }

    public void ShowDlgUnionControl(WeldaNix.ClientClass.GuildUnit member)
    {
        Show();

        RefreshData(member);
    }

    public void RefreshData(WeldaNix.ClientClass.GuildUnit member)
    {
        // Each item gets its fixed rank (2 to 5), the member's current rank and the viewer's rank,
        // plus this module and the handler name its button will invoke.
        authorityItem2.SetAuthorityData(2, member.AuthorityID, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.AuthorityID, this, "OnClickAuthorityBtn");
        authorityItem3.SetAuthorityData(3, member.AuthorityID, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.AuthorityID, this, "OnClickAuthorityBtn");
        authorityItem4.SetAuthorityData(4, member.AuthorityID, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.AuthorityID, this, "OnClickAuthorityBtn");
        authorityItem5.SetAuthorityData(5, member.AuthorityID, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.AuthorityID, this, "OnClickAuthorityBtn");

        memberData = member;
        btnKickOut.methodToInvoke = "OnClickKickOut";
        btnKickOut.scriptWithMethodToInvoke = this;
        btnKickOut.Data = member;
        // Kicking needs bit 0 set in the Value of the viewer's authority entry and a member
        // AuthorityID strictly greater than the viewer's. For example, a viewer at rank 2 with
        // Value 3 facing a rank 4 member enables the button. The same viewer facing a rank 2
        // member, or holding Value 2, disables it.
        if ((ClientServerCommon.ConfigDatabase.guildConfig.AuthoritySetProp.GetAuthorityByID(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.AuthorityID).Value & 1) != 0 && member.AuthorityID > PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.AuthorityID)
        {
            btnKickOut.controlIsEnabled = true;
        }
        else
        {
            btnKickOut.controlIsEnabled = false;
        }
    }

    void OnClickKickOut(UIButton btn)
    {
        Debug.Log("OnClickKickOut");
        // The member comes from the button's Data, set in RefreshData, and supplies the name in
        // the message.
        WeldaNix.ClientClass.GuildUnit Input = btn.Data as WeldaNix.ClientClass.GuildUnit;
        UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
        showData.useButton2 = true;
        showData.button2Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_Cancel");
        showData.swClsBtn = false;
        showData.title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_kickout");
        showData.message = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_kickoutMsg"), PlayerCache.GetPlayerName(Input.MiniSocialUnit));
        showData.OKCallback = OnKickOutCb;
        // The OK callback receives the account ID taken from memberData and casts it back to int.
        showData.OKCallbackData = memberData.MiniSocialUnit.GameAccountID;
        showData.OKText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_OK");
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
    }

    void OnKickOutCb(object data)
    {
        int memberAccountID = (int)data;
        // The member is removed from the cached guild list before the request call, so the screens
        // refreshed below already show the result.
        PlayerCache.Inst.RemoveMemberFromUnion(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members, memberAccountID);

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPlayerProfile>().Hide();
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null)
        {
            // Re-sorting by authority keeps the cached member list ordered after the removal.
            PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Sort(PlayerCache.Inst.UnionMemberSortByAuthority);
        }
        if (GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionPlayers>().IsShown)
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionPlayers>().RefreshCurrntData();
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlUnion>().RefreshBaseData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild);
        RequestMgr.Inst.Request(new PassitiveQuitGuildRequest(memberAccountID));
        Hide();
    }

    void OnClickAuthorityBtn(UIButton btn)
    {
        Debug.Log("OnClickAuthorityBtn");
        // Data holds the rank number set by SetAuthorityData.
        int authorityID = (int)btn.Data;
        UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
        showData.useButton2 = true;
        showData.button2Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_Cancel");
        showData.OKText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_OK");
        showData.swClsBtn = false;
        showData.title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_ChangeAuthority");
        string strMsg = string.Empty;
        // A smaller ID than the member's picks the ascend text, a larger one the descend text, and
        // an equal one the plain change text. For example, choosing 3 for a rank 4 member shows
        // the ascend message.
        if (authorityID < memberData.AuthorityID)
        {
            strMsg = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_AscendAuthorityMsg");
        }
        else if (authorityID > memberData.AuthorityID)
        {
            strMsg = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_DescendAuthorityMsg");
        }
        else
        {
            strMsg = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionControl_Text_ChangeAuthorityMsg");
        }
        showData.message = string.Format(strMsg, PlayerCache.GetPlayerName(memberData.MiniSocialUnit), PlayerCache.Inst.GetAuthorityNameByID(authorityID));
        showData.OKCallback = OnChangeAuthorityCb;
        showData.OKCallbackData = authorityID;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showData);
    }

    void OnChangeAuthorityCb(object data)
    {
        int authorityID = (int)data;
        // The new rank is written into the cached member before the request is made, and the
        // request carries that same object in GuildUnitInst.
        memberData.AuthorityID = authorityID;
        AppointPostRequest request = new AppointPostRequest(memberData.MiniSocialUnit.GameAccountID, authorityID);
        request.GuildUnitInst = memberData;
        RequestMgr.Inst.Request(request);

        // Running RefreshData again re-evaluates each authority item and the kick button for the
        // new rank.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionControl>().RefreshData(memberData);
        if (GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionPlayers>().IsShown)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionPlayers>().RefreshCurrntData();
        }
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null)
        {
            PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Sort(PlayerCache.Inst.UnionMemberSortByAuthority);
        }
    }

    public override void Hide()
    {
        // Clearing the handler before base.Hide drops the four item subscriptions made in
        // Initialize.
        doneHandler = null;
        base.Hide();
    }

    void OnClose(UIButton btn)
    {
        Hide();
    }
}
