/*
 * Shows the guild screen in one of two layouts: an initial layout with create and apply buttons
 * when the player has no guild, or a common layout with guild stats, a declaration field and a
 * scroll list of action buttons when they have one. Show chooses the layout from the AvatarGuild
 * held in PlayerCache, and it may first open the guild monster dialog when the main menu passed a
 * request for it. ShowCommonTypeData fills the stats through RefreshBaseData and builds the button
 * list from pooled items whose click handlers are named by string. Hide empties that list and
 * sends an edit request when the declaration text changed. Leaving or disbanding goes through a
 * confirmation dialog whose OK callback sends the quit request, and OnSetOrDestroyUnionSuccess
 * switches back to the initial layout.
 */
using System;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using System.Text;

public class UIPnlUnion : UIModule
{
	/// <summary>
	/// InitialType and CommonType are the two layouts. Every place that switches between them sets
	/// one active and the other inactive, so exactly one is visible.
	/// </summary>
	public UnityEngine.GameObject InitialType;
	public UnityEngine.GameObject CommonType;
	public UIButton btnCreateUnion;
	public UIButton btnApplyUnion;
	public UIScrollList btnScrollList;
	public GameObjectPool btnItemPool;
	public SpriteText txUnionName;
	public UITextField txField;
	public SpriteText txLeaderName;
	public SpriteText txUnionCount;
	public SpriteText txUnionLevel;
	public SpriteText txKingToolCount;
	public SpriteText txUnionContribution;
	public SpriteText txMyContribution;
	/// <summary>
	/// Holds the guild's declaration when the common layout is filled, and the field's text when
	/// the panel is hidden. Hide compares it against the cached declaration.
	/// </summary>
	private string newDeclareMsg;
    public SpriteText txInitialText;
	
	
	// Use this for initialization
	public override bool Initialize ()
	{
        if (!base.Initialize())
	    {
            return false;
        }

        // The notice's format string gets two arguments: the minimum level to join a guild as {0},
        // and the minimum level to create one as {1}.
        txInitialText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_InitialType_Notice"),
            ConfigDatabase.guildConfig.MinLevelForJoinGuild, ConfigDatabase.guildConfig.MinLevelForCreateGuild);
        return true;
	}

    /// <summary>
    /// 显示UI
    /// </summary>
    /// <returns></returns>
    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }


        //已经加入工会，并且发送了进入工会请求
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null && PlayerCache.Inst.GameContext.DefaultMainMenAddtionalData != null)
        {
            // Only the value 3 is consumed here. It opens the monster dialog and clears the
            // context value. Any other value is left in the context untouched.
            int index = (int) PlayerCache.Inst.GameContext.DefaultMainMenAddtionalData;
            //3代表进入宗门BOSS
            if (index == 3)
            {
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionMonster>().Show();
                PlayerCache.Inst.GameContext.DefaultMainMenAddtionalData = null;
            }
            
        }

        //判断是否拥有一个公会，如果有，则展示
        InitialType.SetActiveRecursively(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild == null);
        CommonType.SetActiveRecursively(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null);
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null)
        {
            this.ShowCommonTypeData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild);
        }
        
        return true;
    }

    /// <summary>
    /// 隐藏宗门界面，保存修改的宗门宣言
    /// </summary>
	public override void Hide()
    {
        // The list must be emptied before the panel closes. ShowCommonTypeData only adds items, so
        // without this each Show would append another set of buttons.
        btnScrollList.ClearList(false);

        btnScrollList.ScrollListTo(0f);

        // The declaration is read only while the panel is visible. The cached guild is updated
        // before the request is sent, so the next Show displays the new text. An unchanged text
        // sends no request.
        if (pnl.IsShown)
        {
            newDeclareMsg = txField.Text;
            if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null)
            {
                if (!newDeclareMsg.Equals(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Declaration))
                {
                    PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Declaration = newDeclareMsg;
                    RequestMgr.Inst.Request(new EditGuildDeclarationRequest(newDeclareMsg));
                }
            }
        }
        
        
        base.Hide();
    }

    /// <summary>
    /// 创建宗门
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickCreateUnion(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickCreateUnion");
        // The create dialog calls OnCreateUnionCb when it finishes.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionCreate>().ShowDlgUnionCreate(OnCreateUnionCb);

    }

    /// <summary>
    /// Reads AvatarGuild from PlayerCache rather than from data, so the new guild must already be
    /// stored there when the dialog calls back.
    /// </summary>
    private void OnCreateUnionCb(System.Object data)
    {
        InitialType.SetActiveRecursively(false);
        CommonType.SetActiveRecursively(true);
        ShowCommonTypeData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild);
    }

    /// <summary>
    /// 加入宗门展示数据
    /// </summary>
    /// <param name="avatarGuild"></param>
    private void ShowCommonTypeData(AvatarGuild avatarGuild)
    {
        //记录宗门宣言
        newDeclareMsg = PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Declaration;
        // RefreshBaseData does nothing unless the panel is shown.
        this.RefreshBaseData(avatarGuild);
        if (ConfigDatabase.guildConfig.AuthoritySetProp.GetAuthorityByID(avatarGuild.AuthorityID) == null)
        {
            UnityEngine.Debug.Log("Error"+ avatarGuild.AuthorityID);
        }
        // Bit 64 of the authority value makes the declaration field editable. When that bit is set
        // and the declaration is empty, the field shows a coloured placeholder naming the guild.
        // When the bit is clear, the field is read-only and shows the declaration as it is.
        if ((ConfigDatabase.guildConfig.AuthoritySetProp.GetAuthorityByID(avatarGuild.AuthorityID).Value & 64) != 0)
        {
            if (avatarGuild.Guild.Declaration != string.Empty)
            {
                txField.Text = avatarGuild.Guild.Declaration;
            }
            else
            {
                txField.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);
                txField.textPlaceHolder = string.Format(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_ClickAnouncement"), avatarGuild.Guild.Name);
                txField.Text = string.Empty;
            }
            txField.controlIsEnabled = true;
        }
        else
        {
            txField.controlIsEnabled = false;
            txField.Text = avatarGuild.Guild.Declaration;
        }
        btnScrollList.ScrollListTo(0f);

        // Buttons are added in a fixed order: players, info, an optional task button, monster,
        // donate, and leave or disband. Each button gets its label, a count, a flag, this panel
        // and the name of its click handler.
        UIElemUnionButtonItem item1 = btnItemPool.AllocateItem().GetComponent<UIElemUnionButtonItem>();
        item1.SetData(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_Players"), 0, true, this, "OnClickUnionPlayers");
        btnScrollList.AddItem(item1.gameObject);
        item1.numerTip.Hide(true);

        UIElemUnionButtonItem item2 = btnItemPool.AllocateItem().GetComponent<UIElemUnionButtonItem>();
        item2.SetData(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_UnionInfo"), 0, true, this, "OnClickUnionInfo");
        btnScrollList.AddItem(item2.gameObject);
            // The task button appears only when bit 512 of the authority value is set. Its count
            // is the number of applicants, or 0 when there is no list. Its flag is false only when
            // there are applicants and NewApplicantList is set. For example, 3 applicants with the
            // flag set gives count 3 and false. Once OnClickTaskCtr clears the flag, the same 3
            // applicants give true.
            if ((ConfigDatabase.guildConfig.AuthoritySetProp.GetAuthorityByID(avatarGuild.AuthorityID).Value & 512) != 0)
            {
                UIElemUnionButtonItem item3 = btnItemPool.AllocateItem().GetComponent<UIElemUnionButtonItem>();
                item3.SetData(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_UnionTask"),
                    PlayerCache.Inst.ApplicantList != null ? PlayerCache.Inst.ApplicantList.Count : 0, 
                    !(PlayerCache.Inst.ApplicantList != null && PlayerCache.Inst.ApplicantList.Count != 0 && PlayerCache.Inst.NewApplicantList), 
                    this, "OnClickTaskCtr");
                btnScrollList.AddItem(item3.gameObject);
            }
            UIElemUnionButtonItem item4 = btnItemPool.AllocateItem().GetComponent<UIElemUnionButtonItem>();
            item4.SetData(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_UnionMonster"), 0, true, this, "OnClickUnionMonster");
            btnScrollList.AddItem(item4.gameObject); 

            UIElemUnionButtonItem item5 = btnItemPool.AllocateItem().GetComponent<UIElemUnionButtonItem>();
            item5.SetData(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_UnionDonate"), 0, true, this, "OnClickUnionDonate");
            btnScrollList.AddItem(item5.gameObject);

            UIElemUnionButtonItem item6 = btnItemPool.AllocateItem().GetComponent<UIElemUnionButtonItem>();
            
            // Authority ID 1 gets the repeal label. OnClickQuiteUnion checks the same ID, so the
            // label always matches the dialog that opens.
            item6.SetData(avatarGuild.AuthorityID == 1 ? 
                ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_UnionRepeal") : 
					ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_UnionLeave")
				, 0, true, this, "OnClickQuiteUnion");
            btnScrollList.AddItem(item6.gameObject);
    }

    /// <summary>
    /// 刷新宗门基本数据信息
    /// </summary>
    /// <param name="avatarGuild"></param>
    public void RefreshBaseData(AvatarGuild avatarGuild)
    {
        if (!this.pnl.IsShown)
        {
            return;
        }
        this.txUnionName.Text = avatarGuild.Guild.Name;
        this.txUnionLevel.Text = avatarGuild.Guild.Level.ToString();
        // Shows the item count as owned/required. Levels above MaxGuildLevel - 1 show "--" as the
        // required part. For example, with MaxGuildLevel 10, level 9 shows the level-9 requirement
        // and level 10 shows "--".
        this.txKingToolCount.Text = avatarGuild.Guild.GuildItemCount + "/" +
                                    (avatarGuild.Guild.Level > ConfigDatabase.guildConfig.MaxGuildLevel - 1 ? "--"
                                        : ConfigDatabase.guildConfig.GuildSetProp.GetGuildByLevel(avatarGuild.Guild.Level)
                                            .ItemForUpgradeGuildProp.Count.ToString());
        // The member limit is the MaxMemberCount of the guild's current level entry.
        this.txUnionCount.Text = avatarGuild.Guild.Members.Count + "/" +
                                 ConfigDatabase.guildConfig.GuildSetProp.GetGuildByLevel(avatarGuild.Guild.Level)
                                     .MaxMemberCount;
        // The leader's name is found by looking up PresidentID among the guild's units.
        this.txLeaderName.Text = PlayerCache.GetPlayerName(avatarGuild.Guild.getGuildUnit(avatarGuild.Guild.PresidentID).MiniSocialUnit);
        // Follows the same owned/required pattern as the item counter, using the level's upgrade
        // contribution.
        this.txUnionContribution.Text = avatarGuild.Guild.Contribution + "/" +
                                        (avatarGuild.Guild.Level > ConfigDatabase.guildConfig.MaxGuildLevel - 1 ? "--"
                                            : ConfigDatabase.guildConfig.GuildSetProp.GetGuildByLevel(
                                                    avatarGuild.Guild.Level)
                                                .UpgradeContributionCount.ToString());
        this.txMyContribution.Text = avatarGuild.Contribution.ToString();
		

    }

	/// <summary>
    /// 显示初始UI
    /// 入口按钮显示逻辑判断
    /// </summary>
    public void ShowInitialType()
    {
		// Makes the same layout choice as Show but fills no data. It is used after leaving or
		// disbanding, when AvatarGuild is expected to be gone.
		InitialType.SetActiveRecursively(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild == null);
		CommonType.SetActiveRecursively(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null);
    }

    /// <summary>
    /// 申请进入宗门
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickApplyUnion(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickApplyUnion");
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionApply>().Show();
    }

    public void OnClickUnionPlayers(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickUnionPlayers");
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionPlayers>().Show();
    }

    /// <summary>
    /// 查看宗门信息
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickUnionInfo(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickUnitonInfo");
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionMsgInfo>().Show();
    }

    /// <summary>
    /// 弹出任务内容
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickTaskCtr(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickTaskCtr");
        // The button's Data holds its item component. Hiding the number tip and clearing
        // NewApplicantList means a rebuilt list passes true as the task button's flag.
        UIElemUnionButtonItem uiElemUnionBtnItem = (UIElemUnionButtonItem)btn.Data;
        uiElemUnionBtnItem.numerTip.Hide(true);
        PlayerCache.Inst.NewApplicantList = false;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionApplyConfirm>().Show();
    }

    /// <summary>
    /// 查看宗门怪物
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickUnionMonster(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickUnionMonster");
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionMonster>().Show();
    }

    /// <summary>
    /// 宗门捐赠
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickUnionDonate(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickUnionDonate");
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionDonate>().Show();
    }

    /// <summary>
    /// 退出或解散工会成功返回
    /// </summary>
    public void OnSetOrDestroyUnionSuccess()
    {
        this.ShowInitialType();
    }

    /// <summary>
    /// 退出或解散宗门提示弹出框
    /// </summary>
    /// <param name="btn"></param>
    public void OnClickQuiteUnion(UIButton btn)
    {
        UnityEngine.Debug.Log("OnClickQuiteUnion");
        // Both branches build the same yes/no dialog and differ only in the message and in
        // OKCallbackData. That value is true for disbanding and false for leaving, and it reaches
        // OnDestroyUnionCb as data.
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.AuthorityID == 1)
		{
			UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
			data.swClsBtn = false;
			//解散宗门
			data.message = ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_UnionRepealMsg");
			data.useButton2 = true;
			data.button2Text = ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_No");
			data.OKText = ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_Yes");
			data.OKCallback = OnDestroyUnionCb;
			data.OKCallbackData = true;
			GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
		}
		else
		{
			UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
			data.swClsBtn = false;
			//退出宗门
			data.message = ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_UnionLeaveMsg");
			data.useButton2 = true;
			data.button2Text = ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_No");
			data.OKText = ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_Yes");
			data.OKCallback = OnDestroyUnionCb;
			data.OKCallbackData = false;
			GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
		}
    }

    /// <summary>
    /// Disbanding (data true) is refused with a message while the guild has more than one member,
    /// and nothing is sent. Leaving, or disbanding when alone, sends the same
    /// InitiativeQuitGuildRequest. For example, a leader with 3 members is blocked, while a leader
    /// who is the only member sends the request.
    /// </summary>
    private void OnDestroyUnionCb(System.Object data) 
    {
        if ((bool)data == true && PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Count > 1)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().
                ShowDialog(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlUnion_Text_UnionNoMembers"));
            return;
        }
        RequestMgr.Inst.Request(new InitiativeQuitGuildRequest());

    }
}
