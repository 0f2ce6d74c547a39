/*
 * Level-up dialog. Show first reports an avatar-level-up quest event with the current level and
 * hides the dialog if it is already open. It then picks a message by checking the level against
 * the unlock levels of four game features, in order, and stores the matched feature type in the
 * share button's Data. The share handler reads a type back from the clicked button to pick the
 * wall post text. Hide also resets the home scene's mirror button when that scene is loaded.
 */
using ClientServerCommon;
using UnityEngine;

public class UIDlgLvUp : UIModule
{
    #region unity ui
	public UIButton btnShare;
    public UIButton btnCancel;
	public UIButton btMessageMid;
    public SpriteText txLevel;
    public UIElemSkillIcon skillIcon;
    public SpriteText txMidMessageTwo;
	public UIElemShareButton shareButton;
    #endregion

	public UIDlgLvUp()
	{
	}
	
	public override bool Initialize()
	{
		if(!base.Initialize())		
			return false;
		
		return true;
	}
	
	public override bool Show()
    {
		// Process quest event
		ClientServerCommon.QuestSystem.QuestEvent logEvent = new ClientServerCommon.QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.AvatarLevelUp);
		logEvent.AddParam(QuestConfig._ConditionType.AvatarLevel, PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level);
		// The quest event is sent before base.Show, so it fires even when showing fails.
		GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(logEvent);	

		// An already open dialog is hidden first so that the show path below starts from a hidden
		// state.
		if (pnl.IsShown)
			Hide();
		if (!base.Show()) 
		{
			return false;
		}

		
		txMidMessageTwo.Text = string.Empty;
		btMessageMid.Text = string.Empty;
		txLevel.Text = PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level.ToString();
        // Both tags are passed after the level into every message format below.
        string colorTagBlack = UIUtility.GetTextColorTag(0.43137255f, 0.30196078f, 0.12941177f, 1.0f);
        string colorTagYellow = UIUtility.GetTextColorTag(0.9490196f, 0.32156864f, 0.050980393f, 1.0f);
        skillIcon.Hide(true);
		
		// The first match wins, so if two features share an unlock level only the earlier one is
		// announced, e.g. if FollowerWork and ResetSkill both unlock at level 10, level 10 shows
		// only the FollowerWork message.
		if(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level == ConfigDatabase.questConfig.GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.FollowerWork).UnlockLevel)
		{
			btMessageMid.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_SysFx", "TipBoxBg_Text_Slave_Realease"),PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level, colorTagBlack, colorTagYellow);
			((AutoSpriteControlBase)btnShare).Data = QuestConfig.GameContentSetting._Type.FollowerWork;
		}	
		else if(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level == ConfigDatabase.questConfig.GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.WeaponChangeQuality).UnlockLevel)
		{	
			btMessageMid.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_SysFx", "TipBoxBg_Text_Change_Weapon_Quality"),PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level, colorTagBlack, colorTagYellow);
			((AutoSpriteControlBase)btnShare).Data = QuestConfig.GameContentSetting._Type.WeaponChangeQuality;
		}
		else if(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level == ConfigDatabase.questConfig.GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.FacadesChange).UnlockLevel)
		{		
			btMessageMid.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_SysFx", "TipBoxBg_Text_Facade_Change"),PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level, colorTagBlack, colorTagYellow);
			((AutoSpriteControlBase)btnShare).Data = QuestConfig.GameContentSetting._Type.FacadesChange;
		}
        else if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level == ConfigDatabase.questConfig.GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.ResetSkill).UnlockLevel)
        {
            btMessageMid.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_SysFx", "TipBoxBg_Text_Skill_Reset"), PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level, colorTagBlack, colorTagYellow);
            ((AutoSpriteControlBase)btnShare).Data = QuestConfig.GameContentSetting._Type.ResetSkill;
        }
        else
        {
            // Levels that unlock none of the four features get the default message and the Unknown
            // type, which makes OnShareClick use the plain level-up post.
            btMessageMid.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgLvUp", "UIDlgLvUp_Message_default"), PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level, colorTagBlack, colorTagYellow);
			((AutoSpriteControlBase)btnShare).Data = QuestConfig.GameContentSetting._Type.Unknown;
		}

		UIPnlFunctionBar pnlFuncbar = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlFunctionBar>();
		// Refreshes the function bar's number tips for the new level when that module is
		// available.
		if (pnlFuncbar != null)			
		{
			pnlFuncbar.UpdateBarNumberTips();
		}
        GameMain.Inst.GetSysModule<SysFx>().PlaySound("YouWin", false, 1f);
        return true;
    }
	
	public override void Hide()
	{
		// Returning early when already hidden means the home scene's mirror button is only reset
		// on a real close.
		if (!IsShown)
			return;

		if(GameMain.Inst.GetSysModule<SysUIEnv>().IsUIModuleLoaded(typeof(UIHomeScene)))
		{
			GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIHomeScene>().ResetMirrorButtonEnable();
		}
	    base.Hide();
	}
	
	
    
    #region events
	private void OnShareClick(UIButton btn)
    {
		// Stays "Default" only when the id matches none of the five branches below.
		string messageForWall = "Default";
		// Reads back the feature type stored in the clicked button's Data.
		int id = (int)((AutoSpriteControlBase)btn).Data;

		if(id == QuestConfig.GameContentSetting._Type.Unknown)
		{
			messageForWall = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Level_Up"),PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level,PlayerCache.Inst.AppDownloadUrl);
		}
		else if(id == QuestConfig.GameContentSetting._Type.WeaponChangeQuality)
		{
			messageForWall = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Level_Up_Function_UnLock"),ConfigDatabase.stringsConfig.GetString("Code_UIDlgLvUp", "UIDlgLvUp_Weapon_ChangeQuality_System"),PlayerCache.Inst.AppDownloadUrl);
		}
		else if(id == QuestConfig.GameContentSetting._Type.FacadesChange)
		{
			messageForWall = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Level_Up_Function_UnLock"),ConfigDatabase.stringsConfig.GetString("Code_UIDlgLvUp", "UIDlgLvUp_Facades_Change_System"),PlayerCache.Inst.AppDownloadUrl);
		}
		else if(id == QuestConfig.GameContentSetting._Type.FollowerWork)
		{
			messageForWall = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Level_Up_Function_UnLock"),ConfigDatabase.stringsConfig.GetString("Code_UIDlgLvUp", "UIDlgLvUp_Slave_System"),PlayerCache.Inst.AppDownloadUrl);
		}
        else if (id == QuestConfig.GameContentSetting._Type.ResetSkill)
        {
            messageForWall = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Level_Up_Function_UnLock"), ConfigDatabase.stringsConfig.GetString("Code_UIDlgLvUp", "UIDlgLvUp_Skill_Reset"), PlayerCache.Inst.AppDownloadUrl);
        }
		

		string message = ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Message");
		// Shares the chosen wall text and the generic microblog message, along with the configured
		// Facebook image URL and shareButton's button.
		GameMain.Inst.ShareMessage(true,0,messageForWall,message,false, "Image Caption", ConfigDatabase.clientConfig.FacebookImageUrl, shareButton.button);
	}
	
	private void OnCancelClick(UIButton btn)
    {
        Hide();
    }
    #endregion
}
