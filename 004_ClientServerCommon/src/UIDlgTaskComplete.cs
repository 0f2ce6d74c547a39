/*
 * Shows the end-of-quest dialog and, while filling it, applies the quest's rewards to the local
 * player cache. ShowDialog picks titles and texts by the quest config's FinishUITitleType.
 * FillRewardBox then walks the rewards, evaluates each count through GetRewardCount and passes
 * each reward type to a Get*Reward helper that updates PlayerCache and the matching box; goal
 * quests also send a finish request. ShowSpecialEventDialog reuses the same panel for a
 * SpecilEventData and grants no rewards. The shown data's type is stored on the share button so
 * OnShareClick can pick its message, and OnCancelClick hides the panel and then runs the event
 * callback if one is set.
 */
using System;
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;

/// <summary>
/// Holds at most one shown item at a time: myQuestData for a quest or eventData for a special
/// event. ClearAll resets both before each show.
/// </summary>
public class UIDlgTaskComplete : UIModule
{
    public UIBox bxRewardCoin;
    public UIBox bxRewardGold;
    public UIBox bxRewardExp;
    /// <summary>
    /// One shared icon serves facade, goods and weapon rewards. When a quest has several such
    /// rewards, each later one overwrites the earlier icon and count text.
    /// </summary>
    public UIBox bxRewardExtraIcon;   //可能是武器的头像
    public SpriteText bxExtraItemCounts;
    public UIBox bxAchivement;
    public UIBox bxTitle_Complete;
    public UIBox bxTitle_Congratulations;
    public UIBox bxTitle_Achievement;
    public UIButton tipBox;
    public UIButton rewardBox;
    public SpriteText rewardTextSpecial;
    
    /// <summary>
    /// The quest being shown. FillRewardBox reads its config and its runtime type, so it must be
    /// set before that call.
    /// </summary>
    QuestSystem.QuestData myQuestData = null;

    /// <summary>
    /// The special event being shown, read by OnShareClick for its share text and by OnCancelClick
    /// for its callback. It is kept after the panel hides and only reset by ClearAll on the next
    /// show.
    /// </summary>
    SpecilEventData eventData = null;
    
    public UIButton btnShare;

    public UIBox bxItemCongratulations;
    
    public UIElemShareButton shareButton;

    public UnityEngine.GameObject circleLight;

    /// <summary>
    /// Payload for ShowSpecialEventDialog. StrEvent is a format string that receives the two color
    /// tags as {0} and {1}. StrContents receives the app download URL as {0} when shared. eventCb
    /// runs when the dialog is cancelled.
    /// </summary>
    public class SpecilEventData
    {
        string strEvent;
        string strContents;
        public delegate void EventCb();
        /// <summary>
        /// May be null; OnCancelClick checks it before calling.
        /// </summary>
        public EventCb eventCb;
        
        public SpecilEventData(string strEvent, string strContents, EventCb cb)
        {
            this.strEvent = strEvent;
            this.strContents = strContents;
            this.eventCb = cb;
        }

        public string StrEvent
        {
            get { return strEvent; }
            set { strEvent = value; }
        }

        public string StrContents
        {
            get { return strContents; }
            set { strContents = value; }
        }
    }

	// Use this for initialization
	public override bool Initialize ()
	{
        if (!base.Initialize())
            return false;

		return true;
	}

    /// <summary>
    /// Hides or shows the control together with every SpriteText found under its transform, so the
    /// labels under bxAchivement follow the box itself.
    /// </summary>
    void HideAllCtrs(AutoSpriteControlBase baseCtr, bool hide)
    {
        SpriteText[] allTextCtrs = baseCtr.transform.GetComponentsInChildren<SpriteText>();
        foreach (SpriteText text in allTextCtrs)
        {
            text.Hide(hide);
        }
        baseCtr.Hide(hide);
    }

    void ClearAll()
    {
        tipBox.Text = string.Empty;
        rewardBox.Text = string.Empty;
        rewardTextSpecial.Text = string.Empty;
        myQuestData = null;
        eventData = null;
    }

    /// <summary>
    /// Empties the five reward texts but changes visibility only for the exp, gold, coin and
    /// extra-icon boxes. bxExtraItemCounts and bxAchivement keep their visibility; bxAchivement
    /// gets its visibility from HideAllCtrs instead.
    /// </summary>
    void HideBoxReward(bool hide)
    {
        bxRewardExp.Text = string.Empty;
        bxRewardGold.Text = string.Empty;
        bxRewardCoin.Text = string.Empty;
        bxExtraItemCounts.Text = string.Empty;
        bxAchivement.Text = string.Empty;
        bxRewardExp.Hide(hide);
        bxRewardGold.Hide(hide);
        bxRewardCoin.Hide(hide);
        bxRewardExtraIcon.Hide(hide);
    }

    /// <summary>
    /// These color tags are passed as {0} and {1} to every formatted quest and event string, so
    /// config texts can embed them.
    /// </summary>
    readonly string whiteColor = UIUtility.GetTextColorTag(0.43137255f, 0.3019608f, 0.12941177f, 1f);
    readonly string orangeColor = UIUtility.GetTextColorTag(0.9490196f, 0.32156864f, 0.050980393f, 1f);
    /// <summary>
    /// Hides and clears first, so a null argument leaves the dialog closed with no data. Otherwise
    /// it shows the congratulations layout with every reward box hidden and grants nothing.
    /// </summary>
    public void ShowSpecialEventDialog(SpecilEventData eventData)
    {
        if (pnl.IsShown)
            Hide();

        ClearAll();

        this.eventData = eventData;

        if (eventData == null)
            return;

        Show();

        circleLight.renderer.enabled = true;

        bxRewardExp.Hide(true);
        bxRewardGold.Hide(true);
        bxRewardCoin.Hide(true);
        bxRewardExtraIcon.Hide(true);
        HideAllCtrs(bxAchivement, true);
        bxItemCongratulations.Hide(false);
        HideBoxReward(true);

        bxTitle_Complete.Hide(true);
        bxTitle_Congratulations.Hide(false);
        bxTitle_Achievement.Hide(true);
        // StrEvent gets only the two color tags; a {2} placeholder in it would make string.Format
        // throw.
        rewardBox.Text = string.Format(eventData.StrEvent, whiteColor, orangeColor);

        // Stores the type, not the object; OnShareClick matches this type to choose
        // eventData.StrContents.
        btnShare.Data = typeof(SpecilEventData);

        GameMain.Inst.GetSysModule<SysFx>().PlaySound("YouWin", false, 1f);
    }

    /// <summary>
    /// Each call whose FinishUITitleType is 0 to 5 applies the quest's rewards again through
    /// FillRewardBox, because granting and displaying happen in the same pass.
    /// </summary>
    public void ShowDialog(QuestSystem.QuestData questData)
    {
        // A null quest returns before anything changes, so a dialog already on screen stays as it
        // was.
        if (questData == null)
            return;

        if (pnl.IsShown)
            Hide();

        Show();
        // ClearAll also drops any earlier eventData, so cancelling this dialog runs no event
        // callback.
        ClearAll();

        HideBoxReward(true);
        HideAllCtrs(bxAchivement, true);
        bxItemCongratulations.Hide(true);
        // The light starts on; types 1 and 2 turn it off again below.
        circleLight.renderer.enabled = true;
        myQuestData = questData;        
        // The runtime type is kept so OnShareClick can match JobQuestData, GoalQuestData or
        // AchievementData.
        btnShare.Data = questData.GetType();

        // FinishUITitleType picks the layout: 0, 1 and 2 use the complete title, 3 and 4 the
        // congratulations title, and 5 the achievement title. Types 1 and 3 pass false and show
        // the reward boxes; 0, 2, 4 and 5 still grant rewards but keep the boxes hidden.
        if (questData.QuestConfig.FinishUITitleType == 1) // 恭喜获得 描述
        {
            bxTitle_Complete.Hide(false);
            bxTitle_Congratulations.Hide(true);
            bxTitle_Achievement.Hide(true);
            circleLight.renderer.enabled = false;

            rewardTextSpecial.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgTaskComplete", "UIDlgTaskComplete_Congratulations"), whiteColor, orangeColor);
            // The quest text here takes a third argument, the quest's UserDataStr, as {2}.
            tipBox.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkQuestDesc, questData.QuestConfig.Name), whiteColor, orangeColor, questData.UserDataStr);
            FillRewardBox(false);
        }
        else if (questData.QuestConfig.FinishUITitleType == 2) // 荣誉 描述
        {
            bxTitle_Complete.Hide(false);
            bxTitle_Congratulations.Hide(true);
            bxTitle_Achievement.Hide(true);
            circleLight.renderer.enabled = false;
            // Type 2 writes into rewardBox rather than rewardTextSpecial, and the boxes stay
            // hidden.
            rewardBox.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkQuestDesc, questData.QuestConfig.Name), whiteColor, orangeColor);
            FillRewardBox(true);
        }
        else if (questData.QuestConfig.FinishUITitleType == 3) // 完成任务 失败有可能
        {
            bxTitle_Complete.Hide(true);
            bxTitle_Congratulations.Hide(false);
            bxTitle_Achievement.Hide(true);
            bxItemCongratulations.Hide(false);

            // Type 3 leaves circleLight on and shows bxItemCongratulations.
            rewardTextSpecial.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkQuestDesc, questData.QuestConfig.Name), whiteColor, orangeColor);
            FillRewardBox(false);
        }
        else if (questData.QuestConfig.FinishUITitleType == 4) // 试炼激活 描述
        {
            bxTitle_Complete.Hide(true);
            bxTitle_Congratulations.Hide(false);
            bxTitle_Achievement.Hide(true);
            bxItemCongratulations.Hide(false);

            rewardBox.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkQuestDesc, questData.QuestConfig.Name), whiteColor, orangeColor);
            FillRewardBox(true);
        }
        else if (questData.QuestConfig.FinishUITitleType == 5) // 成就 描述
        {
            bxTitle_Complete.Hide(true);
            bxTitle_Congratulations.Hide(true);
            bxTitle_Achievement.Hide(false);

            HideAllCtrs(bxAchivement, false);

            // Description and name are each formatted with the color tags first. They then go into
            // the achievement template, the name as {0} and the description as {1}.
            string achievementDesc = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkQuestDesc, questData.QuestConfig.Description), whiteColor, orangeColor);
            string achievementName = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkQuestDesc, questData.QuestConfig.Name), whiteColor, orangeColor);

            rewardBox.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgTaskComplete", "UIDlgTaskComplete_Achievement_Desc"), achievementName, achievementDesc);

            // The quest ID is used as the item-description ID for the icon. Passing null and an
            // empty method clears any click handler if bxAchivement is a button.
            SetAchievemnetIcon(questData.QuestID, bxAchivement, null, string.Empty);

            // The sound plays here because the early return below skips the shared sound and
            // function-bar refresh at the end.
            GameMain.Inst.GetSysModule<SysFx>().PlaySound("YouWin", false, 1f);

            FillRewardBox(true);
            return;
        }
        else if (questData.QuestConfig.FinishUITitleType == 0) // 完成任务
        {
            bxTitle_Complete.Hide(false);
            bxTitle_Congratulations.Hide(true);
            bxTitle_Achievement.Hide(true);
            rewardBox.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkQuestDesc, questData.QuestConfig.Name), whiteColor, orangeColor);
            FillRewardBox(true);
        }

        // Reached for every type except 5, including values outside 0 to 5. Those values fill no
        // reward box and grant nothing, but still refresh the function bar counts and play the
        // sound.
        UIPnlFunctionBar funcBar = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlFunctionBar>();
        funcBar.UpdateBarNumberTips();
        GameMain.Inst.GetSysModule<SysFx>().PlaySound("YouWin", false, 1f); 
    }

    /// <summary>
    /// Evaluates the reward's count expression, then scales exp, gold and coin by their
    /// game-constant factors; the int cast truncates. For example, a Count_Str of WINEXP*2 with
    /// WinExp 50 gives 100, and an exp factor of 1.5 turns that into 150, while item and facade
    /// rewards keep the raw 100.
    /// </summary>
    public static int GetRewardCount(QuestConfig.Reward reward)
    {
        int count = 0;

        count = GetRewardCount(reward.Count_Str);

        //经验金币乘以变量
        if(reward.Type == ClientServerCommon.QuestConfig.Reward._Type.Exp)
        {
            count = (int)(count * ConfigDatabase.gameConstantsConfig.QuestRewardEXPFactor);
        }
        else if (reward.Type == ClientServerCommon.QuestConfig.Reward._Type.Gold)
        {
            count = (int)(count * ConfigDatabase.gameConstantsConfig.QuestRewardGoldFactor);
        }
        else if (reward.Type == ClientServerCommon.QuestConfig.Reward._Type.Coin)
        {
            count = (int)(count * ConfigDatabase.gameConstantsConfig.QuestRewardCoinFactor);
        }

        return count;
    }

    /// <summary>
    /// Parses count_str as a math expression in which WINEXP and WINGOLD are the level config's
    /// combat win rewards at the player's current level; a plain number such as 30 gives 30.
    /// Returns 0 when there is no local player yet.
    /// </summary>
    static int GetRewardCount(string count_str)
    {       
        int retcount = 0;
        if (PlayerCache.Inst.MyPlayer != null)
        {
            int nLevel = PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level;

            Bestcode.MathParser.MathParser parser = new Bestcode.MathParser.MathParser();
            parser.SetVariable("WINEXP", ConfigDatabase.levelConfig.GetLevelData(nLevel).CombatReward.WinExp, null);
            parser.SetVariable("WINGOLD", ConfigDatabase.levelConfig.GetLevelData(nLevel).CombatReward.WinGold, null);
            parser.Expression = count_str;
            retcount = parser.Evaluate().ToInt32(null);
        }

        return retcount;
    }

    /// <summary>
    /// Grants each non-null reward of myQuestData to the local player cache and writes its display
    /// text. The hide flag only decides visibility, never whether a reward is applied.
    /// </summary>
    void FillRewardBox(bool hide)
    {
        // One GUID is made per call. Every weapon created below gets it, and the same value is
        // sent with the finish request for goal quests.
        Guid weaponGuid = Guid.NewGuid();

        for (int i = 0; i < myQuestData.QuestConfig.GetRewardCount(); ++i)
        {
            ClientServerCommon.QuestConfig.Reward reward = myQuestData.QuestConfig.GetReward(i);
            if (reward == null)
                continue;

            switch (reward.Type)
            {
                case ClientServerCommon.QuestConfig.Reward._Type.Exp:
                    {
                        GetExpReward(reward);
                        
                        if (!hide)
                            bxRewardExp.Hide(false);
                        else
                            bxRewardExp.Hide(true);
                        break;
                    }
                case ClientServerCommon.QuestConfig.Reward._Type.Gold:
                    {
                        GetGoldReward(reward);
                        if (!hide)
                            bxRewardGold.Hide(false);
                        else
                            bxRewardGold.Hide(true);
                        break;
                    }
                case ClientServerCommon.QuestConfig.Reward._Type.Coin:
                    {
                        GetCoinReward(reward);
                        if (!hide)
                            bxRewardCoin.Hide(false);
                        else
                            bxRewardCoin.Hide(true);
                        break;
                    }
                case ClientServerCommon.QuestConfig.Reward._Type.Facade:
                    {
                        ClientServerCommon.FacadeConfig.Facade facade = ConfigDatabase.facadeConfig.GetFacadeByID(reward.ItemID);
                        Debug.Log("reward facade ID " + reward.ItemID.ToString("X"));
                        // A facade is applied and its icon set only when it matches the player's
                        // avatar resource type; otherwise it is skipped. Unlike the item case, the
                        // count text and icon visibility are not touched here.
                        if (facade.AvatarResType == PlayerCache.Inst.MyPlayer.AvatarData.AvatarResType)
                        {
                            PlayerCache.AddFacadeToPlayer(PlayerCache.Inst.MyPlayer, reward.ItemID, reward.DurationTime);
                            UIElemGameIcon wpnIcon = bxRewardExtraIcon.gameObject.GetComponent<UIElemGameIcon>();
                            wpnIcon.SetData(reward.ItemID);
                        }
                        break;
                    }
                case ClientServerCommon.QuestConfig.Reward._Type.Item:
                    {
                        int id = reward.ItemID;
                        // The ID's asset type routes the reward. Asset types other than GoodItem
                        // and Weapon grant nothing, yet they still set the count text and icon
                        // visibility below.
                        int t = ClientServerCommon.IDSeg.ToAssetType(id);
                        switch (t)
                        {
                            case ClientServerCommon.IDSeg._AssetType.GoodItem:
                                {
                                    GetGoodsItemReward(reward);
                                    break;
                                }
                            case ClientServerCommon.IDSeg._AssetType.Weapon:
                                {
                                    GetEquipmentReward(reward, ref weaponGuid);
                                    break;
                                }
                        }
                        // The count shown is recomputed through GetRewardCount, so a count
                        // expression such as WINGOLD also works for items.
                        if (!hide)
                            bxExtraItemCounts.Text = "X " + GetRewardCount(reward).ToString();
                        else
                            bxExtraItemCounts.Text = string.Empty;
                        if (!hide)
                            bxRewardExtraIcon.Hide(false);
                        else
                            bxRewardExtraIcon.Hide(true);
                        break;
                    }
            }
        }

        // The comparison is on the exact type, so only GoalQuestData itself sends the finish
        // request and raises the finished-goal-quest stat by one.
        if (myQuestData.GetType() == typeof(QuestSystem.GoalQuestData))
        {
            RequestMgr.Inst.Request(new FinishStoryQuestRequest(myQuestData.QuestID, weaponGuid));
            
            //指引系统处理
            GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(_StatsType.GoalQuestFinishedCount, 1);
        }
    }

    /// <summary>
    /// Adds the scaled exp to the local avatar and opens the level-up dialog when the gain reports
    /// a level up.
    /// </summary>
    void GetExpReward(QuestConfig.Reward reward)
    {
        bool lvUp = PlayerCache.Inst.LocalAvatarGainExp(GetRewardCount(reward));
        
        //经验 
        if (lvUp)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLvUp>().Show();
        }

        bxRewardExp.Text = "+ " + UIUtility.GetTextColorTag(GameDefines.uiExpTxtClr) + GetRewardCount(reward).ToString();
    }

    void GetGoldReward(QuestConfig.Reward reward)
    {
        // Gold rewards raise GameMoney, and coin rewards below raise RealMoney. Each amount is
        // evaluated once for the cache change and again for the label.
        PlayerCache.Inst.MyPlayer.GameMoney += GetRewardCount(reward);
        bxRewardGold.Text = "+ " + UIUtility.GetTextColorTag(GameDefines.uiCnTxtClr) + GetRewardCount(reward).ToString();
    }

    void GetCoinReward(QuestConfig.Reward reward)
    {
        PlayerCache.Inst.MyPlayer.RealMoney += GetRewardCount(reward);
        bxRewardCoin.Text = "+ " + UIUtility.GetTextColorTag(GameDefines.uiRCnTxtClr) + GetRewardCount(reward).ToString();
    }

    /// <summary>
    /// Facade IDs pass the same avatar-type check as the facade reward type. Other IDs must exist
    /// in the item config and be equipment material, consumable or battle item to be added with the
    /// scaled count; otherwise a warning is logged and nothing is granted.
    /// </summary>
    void GetGoodsItemReward(QuestConfig.Reward reward)
    {       
        //time flat
        if (ClientServerCommon.IDSeg.ToAssetType(reward.ItemID) == ClientServerCommon.IDSeg._AssetType.Facade)
        {
            ClientServerCommon.FacadeConfig.Facade facade = ConfigDatabase.facadeConfig.GetFacadeByID(reward.ItemID);
            if (facade.AvatarResType == PlayerCache.Inst.MyPlayer.AvatarData.AvatarResType)
            {
                PlayerCache.AddFacadeToPlayer(PlayerCache.Inst.MyPlayer, reward.ItemID, reward.DurationTime);
                UIElemGameIcon wpnIcon = bxRewardExtraIcon.gameObject.GetComponent<UIElemGameIcon>();
                wpnIcon.SetData(reward.ItemID);
            }
        }
        else
        {
            ClientServerCommon.ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(reward.ItemID);
            if(item == null)
            {
                Debug.LogWarning("Invalid item id from quest reward.");
                return;
            }

            switch (item.Type)
            {
                case ClientServerCommon.ItemConfig.Item._Type.EquipmentMaterial: //装备
                case ClientServerCommon.ItemConfig.Item._Type.Consumable: //消耗品
                case ClientServerCommon.ItemConfig.Item._Type.BattleItem: // 丹药
                    {
                        PlayerCache.AddConsumbleToPlayer(PlayerCache.Inst.MyPlayer, item.ID, GetRewardCount(reward));
                        UIElemGameIcon wpnIcon = bxRewardExtraIcon.gameObject.GetComponent<UIElemGameIcon>();
                        wpnIcon.SetData(item.ID);
                        break;
                    }
                default:
                    Debug.LogWarning("Invalid item type from quest reward.");
                    break;
            }
        }
    }

    /// <summary>
    /// Builds a weapon from the equipment ID with the reward's level, quality and skill list, gives
    /// it the caller's GUID and adds it to the player cache. Unknown IDs log a warning and add
    /// nothing.
    /// </summary>
    void GetEquipmentReward(QuestConfig.Reward reward, ref Guid guid)
    {
        ClientServerCommon.EquipmentConfig.Equipment equipment = ConfigDatabase.equipmentConfig.GetEquipmentByID(reward.ItemID);
        if(equipment == null)
        {
            Debug.LogWarning("Invalid weapon id from quest reward.");
            return;
        }

        Weapon weapon = new Weapon();
        weapon.Guid = guid;
        weapon.WeaponID = equipment.ID;
        weapon.Level = reward.Level;
        weapon.QualityLevel = reward.QualityLevel;
        for(int i = 0; i < reward.GetWeaponSkillCount(); ++i)
        {
            QuestConfig.Reward.WeaponSkill weaponSkill = reward.GetWeaponSkill(i);
            Skill skill = new Skill();
            skill.SkillID = weaponSkill.SkillID;
            skill.Level = weaponSkill.Level;
            weapon.Skills.Add(skill);
        }

        PlayerCache.Inst.AddWeaponToPlayer(weapon, true);
        UIElemWeaponIcon wpnIcon = bxRewardExtraIcon.gameObject.GetComponent<UIElemWeaponIcon>();
        // The icon is set only if the extra icon box carries a weapon icon component.
        if(wpnIcon != null)
        {
            wpnIcon.SetData(weapon, GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>().QualityTemplate);
        }
    }

    /// <summary>
    /// When the border is a UIButton, its click target, method and Data are set. The icon is then
    /// looked up by questID in the item description config, and a missing entry leaves the icon
    /// unchanged.
    /// </summary>
    void SetAchievemnetIcon(int questID, AutoSpriteControlBase border, MonoBehaviour scriptWithMethod, string method)
    {
        if (border is UIButton)
        {
            UIButton btn = border as UIButton;
            btn.scriptWithMethodToInvoke = scriptWithMethod;
            btn.methodToInvoke = method;

            btn.Data = this;
        }

        int itemId = questID;

        ItemDescConfig.Item item = ConfigDatabase.itemDescConfig.GetItemByID(itemId);

        if (item == null)
        {
            return;
        }

        GameMain.Inst.GetSysModule<SysIconManger>().SetupControlIcon(border, item.IconTexture, item.IconPos);

    }

    /// <summary>
    /// button.Data must hold the Type stored by the show methods; an unmatched type keeps the
    /// message Default. Each matched template receives the app download URL as {0}.
    /// </summary>
    void OnShareClick(UIButton button)
    {
        Type type = (Type)button.Data;
        string message = "Default";
        if (type == typeof(QuestSystem.JobQuestData))
        {
            message = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Finish_JobQuest"),PlayerCache.Inst.AppDownloadUrl);
        }
        else if (type == typeof(QuestSystem.GoalQuestData))
        {
            message = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Finish_GoalQuest"), PlayerCache.Inst.AppDownloadUrl);
        }
        else if (type == typeof(QuestSystem.AchievementData))
        {
            message = string.Format(ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Text_Get_Achievement"), PlayerCache.Inst.AppDownloadUrl);
        }
        else if (type == typeof(SpecilEventData))
        {
            // eventData is set whenever the stored type is SpecilEventData: ShowSpecialEventDialog
            // assigns both together, and ShowDialog clears eventData while storing a quest type.
            message = string.Format(eventData.StrContents, PlayerCache.Inst.AppDownloadUrl);
        }

        string caption = ConfigDatabase.stringsConfig.GetString("Code_Microblog", "Microblog_Message");

        GameMain.Inst.ShareMessage(true, 0, message, caption, false, "Image Caption", ConfigDatabase.clientConfig.FacebookImageUrl, shareButton.button);
    }

	/// <summary>
	/// Hides before invoking the event callback, so the callback runs with the dialog already
	/// closed. eventData is not cleared here, so the callback stays set until the next show.
	/// </summary>
	void OnCancelClick(UIButton button)
	{
		Hide ();
        if (eventData != null && eventData.eventCb != null)
            eventData.eventCb();
	}
}
