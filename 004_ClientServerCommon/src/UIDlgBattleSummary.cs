/*
 * Post-battle summary dialog. SetResInfo and SetEnemyInfo must run before Show, because Show and
 * ShowEnemyInfor read the result, opponent and follower fields they set. SetResInfo credits the
 * experience to the cached player and aims the phased bar from the old value to the new one. Show
 * credits gold and skill stones, starts the bar, and picks which messages and buttons appear.
 * While the bar runs, the close buttons stay locked until its finish callback. An optional battle
 * message typed into tfMsg is sent at most once, from Hide or Dispose, guarded by the field's Data
 * flag.
 */
using System;
using System.Collections.Generic;
using WeldaNix;
using ClientServerCommon;
using UnityEngine;

using WeldaNix.ClientClass;
using QuestEvent = ClientServerCommon.QuestSystem.QuestEvent;
/************************************************************************************
* 类说明：对战结果UI
**********************************************************************************/
public class UIDlgBattleSummary : UIModule
{
    public UIButton btnClose;
    private UIBox bxFail;

    /// <summary>
    /// Id of this combat, sent with the battle message in SendMessage.
    /// </summary>
    private Guid cmbGuid;
    private CombatResult.Result result = null;
    private CombatResult combat = null;
    private CombatResult.Result enemyResult = null;
    private PlayerData enemyData = null;
    /// <summary>
    /// Combat type read from the game context in Initialize. Values 3, 4 and 9 get their own
    /// branches in ShowEnemyInfor, Show and OnShareClick.
    /// </summary>
    private int cmbType = 1;
    public GameObject bxEnemyInfor;
    public GameObject bxEnemy;
    public SpriteText ReportNoMsg;
    public SpriteText errorReportMid;
    public UIButton btnRecrut;
    public UIButton btnWeapon;
    public UIButton btnShare;
    public UIButton btnReward;
    public UIBox exp;
    public UIPhaseProgressBar expBar;
    public SpriteText Lv;
    public SpriteText expText;
    public UIBox cmbRstLose;
    public UIBox cmbRstWin;
    public UIBox portraitNpcCry;
    public UIButton cmbFlagLeft;
    public UIButton cmbFlagRight;
    public UIButton closeButton;
    /// <summary>
    /// Player level before SetResInfo applies the gain. It gates the bar animation in ShowResult
    /// and the message box in Show.
    /// </summary>
    int lastLevel = 0;
    /// <summary>
    /// Opponent's followers. An empty list suppresses recruiting, and OnRecrutClick passes the list
    /// on to the slave-robbing dialog.
    /// </summary>
    List<MasterFollowerUnit> followerList = new List<MasterFollowerUnit>();
    private PlayerData pvt;
    public UIBox gold;
    public UIBox skillStone;
    public UITextField tfMsg;
    /// <summary>
    /// Placeholder text put in tfMsg. It is compared against the field text so that the placeholder
    /// itself is never sent.
    /// </summary>
    private string msgPrompt;

    public override bool Initialize()
    {
        if (false == base.Initialize()) { return false; }

        pvt = PlayerCache.Inst.MyPlayer;
        cmbType = PlayerCache.Inst.GameContext.CurrentCombatType;
        ReportNoMsg.Text = string.Empty;
        errorReportMid.Text = string.Empty;
        // All three bar callbacks are bound here, so the labels, the level-up dialog and the
        // close-button unlock follow the animation.
        expBar.SetUpdateCb(ExpBarUpdateCb, 0);
        expBar.SetPhaseChangedCb(ExpBarPhsChgCb, 0);
        expBar.SetUpdateFinishedCb(ExpBarUpdateFinishCb);
        expBar.BarSpeed = 0.4f;
        // One phase per level step, sized by ExpRequired of levels 2 through max+1. Phase index is
        // therefore level minus one: phase 0 is level 1 to 2, and ExpBarUpdateCb shows CurPhase +
        // 1.
        for (int i = 2; i <= ConfigDatabase.levelConfig.GetMaxLevel() + 1; ++i)
        {
            expBar.AddPhase(ConfigDatabase.levelConfig.GetLevelData(i).ExpRequired);
        }

        tfMsg.AddFocusDelegate(FocusDelegate);

        // The length limit depends on the configured publisher value. It must be set before the
        // prompt below, which embeds tfMsg.maxLength.
        if (ConfigDatabase.clientConfig.Publisher == 2)
        {
            tfMsg.maxLength = ConfigDatabase.gameConstantsConfig.MaxBattleCharacterCounts_Tencent_CN;
        }
        else if (ConfigDatabase.clientConfig.Publisher == 3)
        {
            tfMsg.maxLength = ConfigDatabase.gameConstantsConfig.MaxBattleCharacterCounts_GalviTra_EN;
        }
        else
        {
            tfMsg.maxLength = ConfigDatabase.gameConstantsConfig.MaxBattleCharacterCounts_GalviTra_EN;
        }

        // Set prompt
        msgPrompt = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery, "UIBtSummery_Text_MessagePrompt"),
                tfMsg.maxLength);

        // False means no message is pending. Show arms it with true, and SendMessage consumes it.
        tfMsg.Data = false;

        return true;
    }

    public void SetResInfo(Guid pCmbGuid, CombatResult.Result rsl, CombatResult cmb)
    {
        cmbGuid = pCmbGuid;
        result = rsl;
        combat = cmb;

        pvt = PlayerCache.Inst.MyPlayer;
        AvatarAttribute attr = pvt.AvatarData.AvatarAttrib;

        pvt = PlayerCache.Inst.MyPlayer;

        exp.Text = UIUtility.GetTextColorTag(GameDefines.colorExpBlue) + "+" + rsl.ExpGain;
        int val = 0;
        // Places the bar at the pre-gain position, treating Experience as the amount inside phase
        // Level-1. For example, level 3 with 40 experience maps to phase 2, 40 units in.
        expBar.PhsVal2Val(attr.Level-1, attr.Experience, out val);
        expBar.Value = val;

        AvatarData avatarData = PlayerCache.Inst.MyPlayer.AvatarData;
        // Read before LocalAvatarGainExp below, so it holds the level before this battle's gain.
        lastLevel = avatarData.AvatarAttrib.Level;

        // The cached player gets the experience now, while the bar keeps the old start value so it
        // can animate from before to after.
        PlayerCache.Inst.LocalAvatarGainExp(rsl.ExpGain);

        // Target is the old value plus the gain. The bar only moves once ShowResult sets Running.
        expBar.ToValue = expBar.Value + rsl.ExpGain;
        // Refreshes the level and experience labels for the starting position.
        ExpBarUpdateCb(expBar, 0);
    }

    /// <summary>
    /// Show and ShowEnemyInfor dereference enemyResult, enemyData and followerList, so this must be
    /// called before Show.
    /// </summary>
    public void SetEnemyInfo(CombatResult.Result rsl,PlayerData enemyData, List<MasterFollowerUnit> followerList)
    {
        enemyResult = rsl;
        this.enemyData = enemyData;
        this.followerList = followerList;
    }

    void OnShareClick(UIButton btn)
    {
        string strCaption = ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Message");
        // Share text holds the opponent's level, their name and the app download URL. Combat type
        // 9 swaps in a different string key with the same arguments.
        string shareMessage = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Win_Battle"), enemyData.AvatarData.AvatarAttrib.Level, PlayerCache.GetPlayerName(enemyData.AvatarData.SocialUnit), PlayerCache.Inst.AppDownloadUrl);
		
		if (cmbType == 9)
		{
			shareMessage = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_PVE_Win_Battle"), enemyData.AvatarData.AvatarAttrib.Level, PlayerCache.GetPlayerName(enemyData.AvatarData.SocialUnit), PlayerCache.Inst.AppDownloadUrl);
		}

        // share to facebook.
        GameMain.Inst.ShareMessage(true, 0, shareMessage, strCaption, false, "Image Caption", ConfigDatabase.clientConfig.FacebookImageUrl, btnShare);
    }

    /// <summary>
    /// Chooses the result message and the recruit, weapon and reward buttons from the combat type
    /// and whether the enemy won. Every branch sets the visibility of all three buttons.
    /// </summary>
    private void ShowEnemyInfor()
    {
        // May be null. Only the type 4 branch uses it, and it guards both uses.
        Friend gf = PlayerCache.Inst.GetFriend(PlayerCache.Inst.GameContext.AccountIDForCombatRlease);

        ReportNoMsg.Text = string.Empty;
        errorReportMid.Text = string.Empty;
        if (cmbType == 4)
        {
            // An enemy loss clears the friend's IsSeekSaveHelp flag. The friend's name is shown
            // when found, or empty text otherwise.
            if (!enemyResult.IsWinner)
            {
                errorReportMid.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery,
                    "UIBtSummery_Text_Release_Success"), null != gf ? PlayerCache.GetPlayerName(gf.SocialUnit) : string.Empty);
                if (null != gf)
                {
                    gf.FriendUnit.IsSeekSaveHelp = false;
                }
            }
            else
            {
                errorReportMid.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery,
                    "UIBtSummery_Text_Release_Fail"));
            }
            btnRecrut.Hide(true);
            btnWeapon.Hide(true);
            btnReward.Hide(true);
        }
        else if (cmbType == 3)
        {
            // Same shape as type 4, but it clears the local player's own IsSeekSaveHelp flag and
            // uses literal English text.
            if (!enemyResult.IsWinner)
            {
                errorReportMid.Text = string.Format("Congratulations ! You release yourself successfully!");
                PlayerCache.Inst.MyPlayer.AvatarData.FriendUnit.IsSeekSaveHelp = false;
            }
            else
            {
                errorReportMid.Text = string.Format("What a pity! You Failed to release yourself!");
            }
            btnRecrut.Hide(true);
            btnWeapon.Hide(true);
            btnReward.Hide(true);
        }
        else if (cmbType == 9 && !enemyResult.IsWinner && PlayerCache.Inst.WinMonsterBoss)
        {
            btnRecrut.Hide(true);
            btnWeapon.Hide(true);
            btnReward.Hide(false);
            btnReward.controlIsEnabled = true;
            btnClose.Hide(true);
            closeButton.Hide(true);
            ReportNoMsg.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery, "UIBtSummery_Text_GetMonsterReward");
        }
        else
        {
            if (!enemyResult.IsWinner)
            {
                // With no followers to recruit (and not type 9), shows the been-follower text with
                // the opponent's name.
                if (followerList.Count == 0 && cmbType != 9)
                {
                    errorReportMid.Text =
                        string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery,
                            "UIBtSummery_Text_been_follower"), PlayerCache.GetPlayerName(enemyData.AvatarData.SocialUnit));
                    btnRecrut.Hide(true);
                    btnWeapon.Hide(true);
                    btnReward.Hide(true);
                }
                else
                {
                    // 奴隶救援统一开放。
                    if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level >= ConfigDatabase.questConfig.GetCameContentSettingByType
                        (ClientServerCommon.QuestConfig.GameContentSetting._Type.FollowerWork).UnlockLevel && enemyData.AvatarData.AvatarType != 4)
                    {
                        ReportNoMsg.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery, "UIBtSummery_Text_Rob");
                        btnWeapon.Hide(true);
                        btnReward.Hide(true);
                        btnRecrut.Hide(false);
                        btnRecrut.controlIsEnabled = true;
                    }
                    else
                    {
                        errorReportMid.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery,
                            "UIBtSummery_Text_win_message");
                        btnRecrut.Hide(true);
                        btnWeapon.Hide(true);
                        btnReward.Hide(true);
                    }
                }
            }
            else
            {
                // When the enemy won, the weapon button is offered with the fuse-weapon hint.
                btnWeapon.Hide(false);
                btnWeapon.controlIsEnabled = true;
                btnWeapon.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery,
                            "UIBtSummery_Text_wepon");
                ReportNoMsg.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery,
                            "UIBtSummery_Text_fuseweapon");
                btnRecrut.Hide(true);
                btnReward.Hide(true);
            }
        }
    }

    void OnRecrutClick(UIButton btn)
    {
        // If the only follower is the opponent themself and has a nonzero MasterID, offers to
        // fight that master instead. OK hands the MasterID to OnFightWithOpponentMaster.
        if (followerList.Count == 1 && followerList[0].SocialUnit.GameAccountID == enemyData.AvatarData.SocialUnit.GameAccountID
                && followerList[0].MasterID != 0)
        {
            UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
            data.message = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery,
                    "UIBtSummery_Text_chanllege_opp_master_text");
            data.useOKButton = true;
            data.OKText = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery,
                    "UIBtSummery_Text_chanllege_opp_master_ok");
            data.useButton2 = true;
            data.button2Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIBtSummery,
                    "UIBtSummery_Text_chanllege_opp_master_cancel");
            data.OKCallback = OnFightWithOpponentMaster;
            data.OKCallbackData = followerList[0].MasterID;
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
        }
        else
        {
            // Otherwise the slave-robbing dialog gets the whole list, and its outcome comes back
            // through RecruitCallBack.
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRobSlave>().ShowSlaves(followerList,
                enemyData.AvatarData.SocialUnit.GameAccountID, RecruitCallBack);
        }
    }
    void OnFightWithOpponentMaster(object data)
    {
        // Unboxes the MasterID set as OKCallbackData. Zero means no master, so no request is sent.
        int masterID = (int)data;
        if (masterID != 0)
        {
            RequestMgr.Inst.Request(new QueryPlayerDataRequest(masterID, 1));
        }
    }
    private void OnClickReward(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgWpnLtryShuffle>()
                                .ShowDungeonDialog(RewardCloseCb);
        // Disabled so the reward dialog opens once. RewardCloseCb keeps it disabled and restores
        // the close buttons.
        btn.controlIsEnabled = false;
    }

    void RewardCloseCb(object data)
    {
        btnReward.controlIsEnabled = false;
        btnClose.Hide(false);
        closeButton.Hide(false);
        btnReward.gameObject.animation.Stop();
    }

    public void RecruitCallBack(bool result, string followerName)
    {
        // The recruit button is hidden whatever the outcome. Both texts are replaced by a success
        // or failure string naming the follower.
        btnRecrut.Hide(true);
        ReportNoMsg.Text = string.Empty;
        errorReportMid.Text = string.Empty;
        if (!result)
        {
            errorReportMid.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave",
                            "UIBtSlave_Not_Go"), followerName);
        }
        else
        {
            errorReportMid.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIBtSlave",
                           "UIBtSlave_Got_New_Follower"), followerName);
        }
    }

    public override void Dispose()
    {
        // Sends any pending message before teardown. The Data flag keeps it from sending twice if
        // Hide already ran.
        SendMessage();

        base.Dispose();
    }

    public override bool Show()
    {
        if (false == base.Show()) { return false; }

        if (result.IsWinner)
        {
            // The win count is raised on the cached player for every combat type except 9.
            if (cmbType != 9)
            {
                pvt.AvatarData.SocialUnit.WinCount++;
            }

            cmbRstWin.gameObject.SetActiveRecursively(true);
            cmbRstLose.gameObject.SetActiveRecursively(false);
            portraitNpcCry.Hide(true);
            cmbFlagLeft.controlIsEnabled = true;
            cmbFlagRight.controlIsEnabled = true;
        }
        else
        {
            cmbRstWin.gameObject.SetActiveRecursively(false);
            cmbRstLose.gameObject.SetActiveRecursively(true);
            portraitNpcCry.Hide(false);
            cmbFlagLeft.controlIsEnabled = false;
            cmbFlagRight.controlIsEnabled = false;
        }

        // Must run before the Running check below so the close buttons are locked while the bar
        // animates.
        ShowResult();

        ShowEnemyInfor();
        int pickedGold = 0;
        int pickedSkillStones = 0;
        // Picked-up gold feeds the stats and the label, but only result.MoneyGain is added to
        // GameMoney here. For example, MoneyGain 50 plus 20 picked up shows +70 while money grows
        // by 50.
        GameMain.Inst.GetSysModule<SysBtPlayer>().GetPickedItem(out pickedGold, out pickedSkillStones);
        GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(_StatsType.PickupGoldCount, pickedGold);
        // Add gold and skill stone.
        pvt.GameMoney += result.MoneyGain;

        ClientServerCommon.ItemConfig.Item itemSkillStone = ConfigDatabase.itemConfig.GetItemByType(ItemConfig.Item._Type.SkillStone);
		
        PlayerCache.AddConsumbleToPlayer(PlayerCache.Inst.MyPlayer, itemSkillStone.ID, result.SkillStoneGain);
		

        int currGold = result.MoneyGain + pickedGold;
        // Zero is shown as a plain 0 without the plus sign.
        if (currGold != 0)
        {
            gold.Text =
                GameDefines.colorGoldYellow.ToString() +
                "+" +
                currGold;
        }
        else
        {
            gold.Text =
                GameDefines.colorGoldYellow.ToString() +"0"; 
        }

        int currStone = result.SkillStoneGain + pickedSkillStones;
        if (currStone > 0)
        {
            skillStone.Text =
                GameDefines.colorWhite.ToString() +
                "+" +
                currStone;
        }
        else
        {
            skillStone.Text =
                GameDefines.colorWhite.ToString() + "0";
        }
        // The close buttons and the battle panel's back button stay disabled until
        // ExpBarUpdateFinishCb re-enables them.
        if (expBar.Running)
        {
            btnClose.controlIsEnabled = false;
            closeButton.controlIsEnabled = false;
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlBattleBottomRight>().EnabledBackButton(false);
        }


        // The message box stays only when the pre-gain level reaches the BattleMessageSend unlock
        // and the opponent's AvatarType is not 4. Otherwise tfMsg is hidden, the enemy box shrinks
        // to 208 by 103 and moves to y -50. Share appears only on a win, except for type 4
        // opponents outside combat type 9, where it is always hidden.
        if (lastLevel >=
                ConfigDatabase.questConfig.GetCameContentSettingByType(ClientServerCommon.QuestConfig.GameContentSetting._Type.BattleMessageSend).UnlockLevel
                && enemyData.AvatarData.AvatarType != 4) // 战争文字发送开放。
        {
            btnShare.Hide(!result.IsWinner);
        }
        else if (enemyData.AvatarData.AvatarType == 4)
        {
            tfMsg.Hide(true);
			if(cmbType == 9)
			{
                btnShare.Hide(!result.IsWinner);
			}
			else
			{
				btnShare.Hide(true);
			}
            bxEnemy.GetComponent<UIBox>().SetSize(208, 103);
            bxEnemyInfor.transform.localPosition = new Vector3(0, -50, bxEnemyInfor.transform.localPosition.z);
        }
        else
        {
            tfMsg.Hide(true);
            bxEnemy.GetComponent<UIBox>().SetSize(208, 103);
            bxEnemyInfor.transform.localPosition = new Vector3(0, -50, bxEnemyInfor.transform.localPosition.z);
            btnShare.Hide(!result.IsWinner);
        }
        GameMain.Inst.GetSysModule<SysFx>().ClearCoins();

        // Message to start with.
        tfMsg.Text = msgPrompt;
        // Arms SendMessage after the prompt is in place, so an untouched field sends nothing.
        tfMsg.Data = true;

        return true;
    }

    /// <summary>
    /// Animates only below the maximum level and with a positive gain. Otherwise the bar stays
    /// still and the close buttons are never locked.
    /// </summary>
    public void ShowResult()
    {
        if (lastLevel < ConfigDatabase.levelConfig.GetMaxLevel() 
            && result.ExpGain > 0)
        {
            expBar.Running = true;
        }
    }

    public override void Hide()
    {
        // SendMessage runs after base.Hide and clears the Data flag, so a later Dispose does not
        // resend.
        base.Hide();

        SendMessage();
    }

    public void OnBack(UIButton btn)
    {
        Hide();

        GameMain.Inst.ChangeState(GameState.MN_MENU, null);
    }

    /// <summary>
    /// Unlike OnBack, this stays in the battle state and brings back the battle panel with its back
    /// button.
    /// </summary>
    public void OnClose(UIButton btn)
    {
        Hide();
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlBattleBottomRight>().ShowWithBackButton();
    }

    /// <summary>
    /// Shows CurPhase + 1 as the level, e.g. phase 4 shows level 5. Once that reaches the maximum
    /// level, the experience text reads 0 over the phase length.
    /// </summary>
    public void ExpBarUpdateCb(UIPhaseProgressBar bar, System.Object usd)
    {
        Lv.Text = "" + (expBar.CurPhase + 1);
        if (expBar.CurPhase + 1 < ConfigDatabase.levelConfig.GetMaxLevel())
        {
            expText.Text = "" + bar.CurPhaseValue + "/" + bar.CurPhaseLength;
        }
        else
        {
            expText.Text = "" + 0 + "/" + bar.CurPhaseLength;
        }
    }
    public void ExpBarUpdateFinishCb()
    {
        btnClose.controlIsEnabled = true;
        closeButton.controlIsEnabled = true;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlBattleBottomRight>().EnabledBackButton(true);
    }
    /// <summary>
    /// Each phase change is a level gained, so the level-up dialog is shown.
    /// </summary>
    public void ExpBarPhsChgCb(UIPhaseProgressBar bar, System.Object usd)
    {
        Vector3 pos = bar.transform.position;
        pos.z -= 0.1f;

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLvUp>().Show();
    }

    void OnClickGoShopping(UIButton btn)
    {
        // Sets the main menu to open on the weapon strengthen panel before leaving the battle.
        PlayerCache.Inst.GameContext.SetDefaultMainMenuPanel(_UIType.UIPnlWpnStrengthen);
        Hide();
        GameMain.Inst.ChangeState(GameState.MN_MENU, null);
    }
    void OnClickBack(UIButton btn)
    {
        Hide();
        GameMain.Inst.ChangeState(GameState.MN_MENU, null);
    }

    void FocusDelegate(UITextField field)
    {
        // Clears the field on focus only while it still holds the prompt, so typed text is kept.
        if (false == tfMsg.Text.Equals(msgPrompt))
        {
            return;
        }

        tfMsg.Text = string.Empty;
    }

    void SendMessage()
    {
        // Make it send once.
        // Because tfMsg.Text might be null while in destroy.
        bool needToChangeMsg = (bool)tfMsg.Data;
        if (false == needToChangeMsg)
        {
            return;
        }

        tfMsg.Data = false;

        // Sends only text that differs from the prompt and is not empty. Newlines become spaces,
        // and a LeaveBattleMessage quest event follows the request.
        if (false == tfMsg.Text.Equals(msgPrompt) && tfMsg.Text.Length > 0)
        {
            // Send the message to the server.
            RequestMgr.Inst.Request(new AddCombatMessageContentRequest(cmbGuid, tfMsg.Text.Replace("\n", " ")));

            // Update goal quest.
            QuestEvent evt = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID,
                    QuestConfig._QuestFinishType.LeaveBattleMessage);
            GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(evt);
        }
    }
}
