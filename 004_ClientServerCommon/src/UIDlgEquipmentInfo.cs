/*
 * Shows one piece of equipment in a dialog: its name, icon, type, quality, level and attributes,
 * its skill slots, and, outside view mode, controls to reroll the skills, lock some of them, save
 * the result and sell the item. ShowDialog fills every panel and snapshots the equipment's current
 * skills into ognSkills. A paid reroll (OnResetSkillByCoin, then DoResetSkill) writes new skills
 * straight into the Weapon. Only OnSave replaces the snapshot with them, while OnClose writes the
 * snapshot back, so an unsaved reroll is undone on close. Which skills are locked is not stored in
 * a field: GetLockedSkills reads it each time from the visible skill icons.
 */
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIDlgEquipmentInfo : UIModule
{
    /// <summary>
    /// The item on display, set by ShowDialog and read by every handler afterwards; its Skills list
    /// is edited in place by a reroll and restored by OnClose.
    /// </summary>
    Weapon equipment = null;
    /// <summary>
    /// When true, the reset and sell sections are hidden, and the flag is passed on to the skill
    /// info dialog.
    /// </summary>
    bool viewMode = false;

    public UIChildLayoutControl layoutController;
    public UIBox nameCtrl;
    public UIElemWeaponIcon weaponIcon;
    public SpriteText commonText;
    
    public UIBox attributeRoot;
    public SpriteText leftAttributeText;
    public SpriteText rightAttributeText;
    
    public GameObject skillRoot;
    public UIElemSkillIcon[] skillIcons;
    public SpriteText skillRateText;
    public SpriteText resetSkillText;
    public UIBox resetSkillRoot;
    public UIButton resetSkillButton;
    public UIButton resetSkillPrice;
    public UIButton saveSkillButton;
    public UIButton lockSkillButton;
    /// <summary>
    /// Skill IDs from the most recent DoResetSkill, sent with the save request; null until a reroll
    /// has run.
    /// </summary>
    List<int> newSkillsIDList = null;
    /// <summary>
    /// True from a paid reroll until it is saved; SetResetingSkill keeps it in step with the save
    /// and lock buttons.
    /// </summary>
    private bool resetingSkill = false;

    public GameObject sellRoot;
    public UIButton sellPrice;
    public UIButton sellButton;

    /// <summary>
    /// Snapshot of the weapon's skills taken by ShowDialog and replaced by OnSave; OnClose rebuilds
    /// Skills and SkillIDs from it.
    /// </summary>
    List<Skill> ognSkills = new List<Skill>();

    public void ShowDialog(Weapon equipment, bool viewMode)
    {
        Show();
        this.viewMode = viewMode;

        // Calculate attributes of new weapon
        PlayerCache.CalculateAttributes(equipment);

        // The field is assigned before any helper runs, because RefreshSkillListUI,
        // HasSkillAssemble and the reset-cost code all read it.
        this.equipment = equipment;

        // Update spirites
        EquipmentConfig.Equipment equipmentCfg = ConfigDatabase.equipmentConfig.GetEquipmentByID(equipment.WeaponID);
        EquipmentConfig.QualitySetting quiltyCfg = ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(equipment.QualityLevel);
        ItemDescConfig.Item itemCfg = ConfigDatabase.itemDescConfig.GetItemByID(equipment.WeaponID);

        // The display name is a localised string from the weapon-description block, keyed by the
        // item's configured name and prefixed with a colour tag.
        nameCtrl.Text = string.Format("{0}{1:S} ",
                                       UIUtility.GetTextColorTag(GameDefines.colorWpnNameOrange),
                                       ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkWeaponDesc, itemCfg.Name));

        UIMainMenuTemplate mainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        weaponIcon.SetData(equipment, mainMenu.QualityTemplate);


        // The first line is wrapped in an RGBA colour tag, the quality and level lines in white.
        // Non-weapon equipment shows its equipment type, while weapons show their weapon subtype
        // instead.
        string text = string.Empty;
        text += UIUtility.GetTextColorTag(1f, 0.57254905f, 0f, 1f);

        if (equipmentCfg.EquipmentType != EquipmentConfig._EquipmentType.Weapon)
        {
            text += string.Format("{0}\n", TypeNameContainer<EquipmentConfig._EquipmentType>.
                                                GetDisplayNameByType(equipmentCfg.EquipmentType));
                                    
        }
        else
        {
            text += string.Format("{0}\n", TypeNameContainer<EquipmentConfig._WeaponType>.
                                            GetDisplayNameByType(equipmentCfg.SubType));
        }

        text += UIUtility.GetTextColorTag(1.0f, 1.0f, 1.0f, 1.0f);
        text += GameDefines.GetNameByQualityLevel(equipment.QualityLevel) + "\n";

        text += string.Format(ConfigDatabase.stringsConfig.GetString(
             "UI", 
             "UIDlgEquipmentInfo_Level"
         ), equipment.Level);

        commonText.Text = text;

        string attributeStringLeft = string.Empty;
        string attributeStringRight = string.Empty;

        // Attributes alternate between two columns: even indexes go left and odd go right. With
        // five attributes, the left column gets 0, 2 and 4 and the right gets 1 and 3. The cast
        // truncates DisplayValue to a whole number.
        for (int i = 0; i < equipment.Attributes.Count; ++i)
        {
            string attributeString =
                string.Format("{0} : {1}\n",
                    TypeNameContainer<AvatarAttributeType>.GetDisplayNameByType(equipment.Attributes[i].Type),
                    (int)equipment.Attributes[i].DisplayValue);

            if (i % 2 == 0)           
                attributeStringLeft += attributeString;                   
            else            
                attributeStringRight += attributeString;            
        }

        leftAttributeText.Text = attributeStringLeft;
        rightAttributeText.Text = attributeStringRight;


        // The box height runs from the higher of the two top edges to the lower of the two bottom
        // edges, plus 10 units of padding. The Y axis grows upward here.
        float height = Mathf.Max(leftAttributeText.TopLeft.y, rightAttributeText.TopLeft.y)
                     - Mathf.Min(leftAttributeText.BottomRight.y, rightAttributeText.BottomRight.y)
                     + 10.0f;
        // Example: tops of 100 and 80 and bottoms of 20 and 40 give 100 - 20 + 10 = 90; only the
        // height changes.
        attributeRoot.SetSize(attributeRoot.width, height);


        // The skill section appears only for items of weapon type whose quality grants at least
        // one skill slot; in any other case the reset section is hidden along with it.
        if (equipmentCfg.EquipmentType != EquipmentConfig._EquipmentType.Weapon || quiltyCfg.SkillSlotCount == 0)
        {
            layoutController.HideChildObj(skillRoot, true);
            
            // Hide skill reset button too
            layoutController.HideChildObj(resetSkillRoot.gameObject, true);
        }
        else
        {
            layoutController.HideChildObj(skillRoot, false);

            // Update skill slots
            RefreshSkillListUI();

            // Update skill reset button
            if (viewMode)
            {
                layoutController.HideChildObj(resetSkillRoot.gameObject, true);
                resetSkillText.Text = string.Empty;
            }
            else if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level < ConfigDatabase.questConfig.GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.ResetSkill).UnlockLevel)
            {
                // Below the reset unlock level, the reset section is hidden and the text shows the
                // required level instead.
                resetSkillText.Text = string.Format(ConfigDatabase.stringsConfig.GetString(
                        "UI", "UIPnlSkillReset_Lock"), ConfigDatabase.questConfig.GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.ResetSkill).UnlockLevel);
                layoutController.HideChildObj(resetSkillRoot.gameObject, true);
            }
            else
            {
                // Reset is available here: the section is shown with the current price, and the
                // buttons are put into the not-resetting state (save hidden).
                layoutController.HideChildObj(resetSkillRoot.gameObject, false);
                resetSkillText.Text = string.Empty;
                RefreshResetSkillCostUI();
                SetResetingSkill(false);
            }
            
        }

        
        // Update original skills
        ognSkills.Clear();
        // The snapshot holds the same Skill objects the weapon lists, so it records which skills
        // the weapon had, not their levels at this moment.
        foreach(Skill skill in equipment.Skills)
        {
            ognSkills.Add(skill);
        }


        // Update sell button, which only shows when in playing dialog
        if (viewMode)
        { 
            layoutController.HideChildObj(sellRoot.gameObject, true);
        }
        else
        {
            layoutController.HideChildObj(sellRoot.gameObject, false);
            sellPrice.Text = ConfigDatabase.equipmentConfig.GetEquipmentSellPrice(equipmentCfg.EquipmentType, equipment.Level, equipment.QualityLevel).ToString();
            // An equipped item is shown with a disabled sell button; OnSell also returns early for
            // it.
            sellButton.controlIsEnabled = !this.equipment.Equiped;
        }
    }

    /// <summary>
    /// True when the skill has at least one assemble setting it has reached (skill level at or
    /// above UnlockSkillLevel) whose requirements this equipment meets. RefreshSkillListUI uses it
    /// to switch the combine effect on that icon. Example: a level-2 skill with assembles unlocking
    /// at levels 1 and 3 only has the first one checked.
    /// </summary>
    bool HasSkillAssemble(Skill skill)
    {
        SkillDescConfig.SkillSetting cfg = ConfigDatabase.skillDescConfig.GetSkillByID(skill.SkillID);
        for (int i = 0; i < cfg.GetAssembleCount(); ++i)
        {
            SkillDescConfig.AssembleSetting assembleCfg = cfg.GetAssembleByIndex(i);
            if (skill.Level < assembleCfg.UnlockSkillLevel)
            {
                continue;
            }


            if (CheckSkillAssembleRequirement(assembleCfg))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// Opens the shared help tip with the weapon-skill help key; the tip closes on tap.
    /// </summary>
    void OnHelp(UIButton btn)
    {
        UITipHelp.ShowData showData = new UITipHelp.ShowData();
        showData.tipText = "UI_WpnSkill_HelpTip";      
        showData.isScreenBtnHide = false;
        showData.tapClose = true;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UITipHelp>().ShowTip(showData);
    }

    /// <summary>
    /// Checks one assemble setting against the current equipment. A failed requirement marked
    /// Required returns false at once, and failed optional ones are skipped. The result is true
    /// only if at least one requirement matched, so a setting with no requirements, or with only
    /// unmatched optional ones, never counts. WeaponType compares the equipment's configured
    /// subtype with the value, and SkillID checks whether the equipment carries that skill. Any
    /// other condition type leaves the match false.
    /// </summary>
    bool CheckSkillAssembleRequirement(SkillDescConfig.AssembleSetting assembleCfg)
    {
        int matchCount = 0;
        for (int i = 0; i < assembleCfg.GetRequirementCount(); ++i)
        {
            SkillDescConfig.AssembleSetting.Requirement requirement = assembleCfg.GetRequirementByIndex(i);

            bool matchRequirement = false;
            switch (requirement.Type)
            {
                case SkillDescConfig._AssembleConditionType.WeaponType:
                    {
                        int weaponType = requirement.Value;
                        EquipmentConfig.Equipment equipmentCfg = ConfigDatabase.equipmentConfig.GetEquipmentByID(equipment.WeaponID);
                        matchRequirement = (equipmentCfg.SubType == weaponType);
                        break;
                    }

                case SkillDescConfig._AssembleConditionType.SkillID:
                    {
                        int skillID = requirement.Value;
                        matchRequirement = (equipment.GetSkillByID(skillID) != null);
                        break;
                    }
            }



            if (!matchRequirement)
            {
                if (requirement.Required)
                {
                    return false;
                }
            }
            else
            {
                ++matchCount;
            }
        }

        return matchCount != 0;
    }

    /// <summary>
    /// Rolls the weapon back to the snapshot, rebuilding Skills and SkillIDs together so they stay
    /// in step. It then empties the snapshot and clears every icon before hiding. After a save the
    /// snapshot already equals the current skills, so only unsaved rerolls are undone.
    /// OnSellEquipmentConfirmed also calls this with a null button.
    /// </summary>
    void OnClose(UIButton btn)
    {
        equipment.Skills.Clear();
        equipment.SkillIDs.Clear();
        foreach (Skill skill in ognSkills)
        {
            equipment.Skills.Add(skill);
            equipment.SkillIDs.Add(skill.SkillID);
        }
        ognSkills.Clear();

        foreach (UIElemSkillIcon skill in skillIcons)
        {
            skill.SetData(null);
        }

        Hide();
    }

    /// <summary>
    /// The button's Data holds the icon, and the icon's Data holds the Skill. The info dialog
    /// receives RefreshSkillLevelData as its callback.
    /// </summary>
    void OnViewSkill(UIButton button)
    {
        UIElemGameIcon skillIcon = button.Data as UIElemGameIcon;
        Skill skill = skillIcon.Data as Skill;

        
        UIDlgMessage.ShowData showData = new UIDlgMessage.ShowData();
        showData.title = ConfigDatabase.stringsConfig.GetString(
            "Code_UIDlgMessage", "UIDlgMessage_SpecialSkill_Title");
       showData.swSkillType = true;
		showData.skillData.weapon = equipment;
		showData.skillData.skill = skill;
        
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgSkillInfor>()
				  .ShowSkillDialog(equipment, skill, resetingSkill || viewMode,
								   RefreshSkillLevelData);
    }

    /// <summary>
    /// Redraws only the first icon whose ItemID matches, using the player's avatar copy of that
    /// skill.
    /// </summary>
    void RefreshSkillLevelData(int skillID)
    {
        for (int i = 0; i < skillIcons.Length; ++i)
        {
            if (skillIcons[i].ItemID == skillID)
            {
                Skill skill = PlayerCache.Inst.MyPlayer.AvatarData.GetSkillByID(skillID);
                skillIcons[i].SetData(skill);

                break;
            }
        }
    }

    /// <summary>
    /// The reroll price is computed by the config from the number of skills locked right now and
    /// the ResetSkillCount stat value.
    /// </summary>
    int GetResetSkillCostCount()
    {
        int lockedSkillCount = GetLockedSkills().Count;
        int remainResetTimes = GameMain.Inst.GetSysModule<SysStats>().GetStatsValue(_StatsType.ResetSkillCount);

        return ConfigDatabase.skillUpgradeConfig.GetResetSkillTotalCost(lockedSkillCount, remainResetTimes);
    }

    /// <summary>
    /// A price of zero shows the localised free label instead of the digit.
    /// </summary>
    void RefreshResetSkillCostUI()
    {
        int price = GetResetSkillCostCount();
        if (price == 0)
        {
            resetSkillPrice.Text = ConfigDatabase.stringsConfig.GetString(
                "UI",
                "UIDlgWeaponInfor_Free");
        }
        else
        {
            resetSkillPrice.Text = price.ToString();
        }
    }

    /// <summary>
    /// While resetting, save is shown and lock is hidden, and the reverse otherwise. If the
    /// player's VIP level allows no locked skills, the lock button stays hidden in both states.
    /// </summary>
    void SetResetingSkill(bool enable)
    {
        saveSkillButton.Hide(!enable);

		if (ConfigDatabase.skillUpgradeConfig.GetMaxLockSkillCountByVipLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip) == 0)
		{
			lockSkillButton.Hide(true);
		}
		else
		{
			lockSkillButton.Hide(enable);
		}

        resetingSkill = enable;
    }

    bool IsResetingSkill()
    {
        return resetingSkill;
    }

    /// <summary>
    /// When every slot is locked, a message is shown and nothing is charged, for example with 3
    /// slots and 3 locks. The cost is deducted before anything changes, and if deduction fails the
    /// method stops. On success the skills are rerolled locally, the reset count stat rises by one
    /// (which can change the next price), and the resetting state shows the save button. The server
    /// request carries the locked count read from the icons after DoResetSkill redrew them.
    /// </summary>
    void OnResetSkillByCoin(UIButton btn)
    {
        int skillSlotCount = ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(equipment.QualityLevel).SkillSlotCount;
        if (skillSlotCount <= GetLockedSkills().Count)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ConfigDatabase.stringsConfig.GetString("UI",
                                                                                                                                 "UIDlgLockSkill_AllLocked"));
            return;
        }

        int currencyType = ConfigDatabase.skillUpgradeConfig.ResetSkillCurrencyType;
        int resetCostCount = GetResetSkillCostCount();
        bool hasDeducted = GameMain.Inst.GetSysModule<SysUIEnv>().DeductMoneyCostAndTryToShowDialog(currencyType,
                                                                                                     resetCostCount);
        if (!hasDeducted)
        {
            return;
        }

        DoResetSkill(equipment);

        GameMain.Inst.GetSysModule<SysStats>().ChangeStatsValue(_StatsType.ResetSkillCount, 1);
        RefreshResetSkillCostUI();

        SetResetingSkill(true);

        // Notify server
        RequestMgr.Inst.Request(new RefreshWeaponSkillRequest(_CurrencyType.Coin,
                                                               equipment.Guid,
                                                               GetLockedSkills().Count));
    }

    
    /// <summary>
    /// Gets a random skill ID list from the shared generator, based on quality, weapon subtype and
    /// locked count, then makes sure every locked skill survives. A locked ID missing from the list
    /// overwrites the first entry that is not locked, or is appended if every entry is locked.
    /// Example: with {7} locked, a generated [4, 9] becomes [7, 9].
    /// </summary>
    void DoResetSkill(Weapon weapon)
    {
        EquipmentConfig.Equipment equipemntCfg = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);
        newSkillsIDList = CommonAlgorithm.generateRandomSkillIDList(weapon.QualityLevel,
                                                                   equipemntCfg.SubType,
                                                                   GetLockedSkills().Count);

        // Put remained locked skill to the first of list
        List<int> lockedSkillIDList = GetLockedSkills();
        foreach (int skillID in lockedSkillIDList)
        {
            if (!newSkillsIDList.Contains(skillID))
            {
                int swapPos = 0;
                for (swapPos = 0; swapPos < newSkillsIDList.Count; ++swapPos)
                {
                    if (!lockedSkillIDList.Contains(newSkillsIDList[swapPos]))
                    {
                        break;
                    }
                }

                if (swapPos < newSkillsIDList.Count)
                {
                    newSkillsIDList[swapPos] = skillID;
                }
                else
                {
                    newSkillsIDList.Add(skillID);
                }
            }
        }

        // Skills the player already owns are reused so their levels carry over. Unknown IDs get a
        // new level-1, open Skill, which OnSave later adds to the player's skills.
        weapon.Skills.Clear();
        foreach (int skillID in newSkillsIDList)
        {
            Skill existedSkill = PlayerCache.Inst.MyPlayer.AvatarData.GetSkillByID(skillID);
            if (existedSkill == null)
            {
                existedSkill = new Skill();
                existedSkill.SkillID = skillID;
                existedSkill.Level = 1;
                existedSkill.IsOpen = true;
            }
            
            weapon.Skills.Add(existedSkill);
        }

        RefreshSkillListUI();
    }

    /// <summary>
    /// Shows one icon per quality slot and hides the rest; slots past the end of the skill list are
    /// shown empty. Lock marks are read from the icons before they are redrawn, so a lock follows
    /// its skill ID across a reroll. The rate is BaseUWSR plus the UWSR base attribute times the
    /// skill count, shown as a rounded percent; for example 0.1 + 0.05 × 2 = 0.2 is shown as 20.
    /// </summary>
    void RefreshSkillListUI()
    {
        EquipmentConfig.QualitySetting qualityCfg = ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(equipment.QualityLevel);
        List<int> lockedSkillIDList = GetLockedSkills();
        float totalRate = 0.0f;
        for (int i = 0; i < skillIcons.Length; ++i)
        {
            if (i >= qualityCfg.SkillSlotCount)
            {
                skillIcons[i].Hide(true);
                continue;
            }

            skillIcons[i].Hide(false);
            if (i < equipment.Skills.Count)
            {
                skillIcons[i].SetData(equipment.Skills[i], lockedSkillIDList.Contains(equipment.Skills[i].SkillID));
                skillIcons[i].ActiveCombineEffect(HasSkillAssemble(equipment.Skills[i]));
            }
            else
            {
                skillIcons[i].SetData(null);
            }
        }

        totalRate = ConfigDatabase.gameConstantsConfig.BaseUWSR + ConfigDatabase.gameConstantsConfig.GetBaseAttributeByType(AvatarAttributeType.UWSR) * equipment.Skills.Count;
        skillRateText.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgEquipmentInfor, "DlgEquipmentInfor_SkillRate")
            , (int)System.Math.Round(totalRate * 100));
    }

    /// <summary>
    /// Opens the lock dialog with the currently locked IDs; OnLockSkillCallback receives the
    /// player's new choice.
    /// </summary>
    void OnLock(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLockSkill>()
            .ShowDialog(equipment, GetLockedSkills(), OnLockSkillCallback);
    }

    /// <summary>
    /// Lock marks live only on visible icons. Changing them changes GetLockedSkills and therefore
    /// the reroll price, which is refreshed here.
    /// </summary>
    void OnLockSkillCallback(List<int> lockedSkillIDList)
    {
        foreach (UIElemSkillIcon skillIcon in skillIcons)
        {
            if (!skillIcon.IsHidden())
            {
                skillIcon.Locked = lockedSkillIDList.Contains(skillIcon.ItemID);
            }
        }

        RefreshResetSkillCostUI();
    }

    void ResetSkillLockState()
    {
        foreach (UIElemSkillIcon skillIcon in skillIcons)
        {
            if (!skillIcon.IsHidden())
            {
                skillIcon.Locked = false;
            }
        }
    }

    /// <summary>
    /// Builds a new list on each call from icons that are both visible and flagged Locked; hidden
    /// icons are skipped even when flagged.
    /// </summary>
    List<int> GetLockedSkills()
    {
        List<int> lockedSkillIDList = new List<int>();
        foreach (UIElemSkillIcon skillIcon in skillIcons)
        {
            if (!skillIcon.IsHidden() && skillIcon.Locked)
            {
                lockedSkillIDList.Add(skillIcon.ItemID);
            }
        }

        return lockedSkillIDList;
    }

    /// <summary>
    /// Commits the reroll: the current skills become the new snapshot, so OnClose no longer reverts
    /// them, and skills the player did not own yet are added to the avatar's skill list. The
    /// request sends the ID list from the most recent DoResetSkill.
    /// </summary>
    void OnSave(UIButton btn)
    {
        ognSkills.Clear();
        foreach (Skill skill in equipment.Skills)
        {
            ognSkills.Add(skill);

            Skill existedSkill = PlayerCache.Inst.MyPlayer.AvatarData.GetSkillByID(skill.SkillID);
            if (existedSkill == null)
            {
                PlayerCache.Inst.MyPlayer.AvatarData.Skills.Add(skill);
            }
        }

        SetResetingSkill(false);

        RefreshSkillListUI();

        // Notify server
        RequestMgr.Inst.Request(new SaveWeaponSkillRequest(equipment.Guid, newSkillsIDList));
    }

    /// <summary>
    /// Asks for confirmation in a message dialog priced in coins, passing the equipment as callback
    /// data to OnSellEquipmentConfirmed. Equipped items, and items with no config, are ignored.
    /// </summary>
    void OnSell(UIButton btn)
    {
        if (equipment.Equiped) return;

        EquipmentConfig.Equipment equipmentCfg = ConfigDatabase.equipmentConfig.GetEquipmentByID(equipment.WeaponID);
        if (equipmentCfg == null)
        {
            return;
        }

        int sellPrice = ConfigDatabase.equipmentConfig.GetEquipmentSellPrice(equipmentCfg.EquipmentType, equipment.Level, equipment.QualityLevel);

        UIDlgMessage.ShowData showMsg = new UIDlgMessage.ShowData();
        showMsg.title = ConfigDatabase.stringsConfig.GetString("Code_UIWeaponList", "UIDlgWeaponList_MessageBox_Title");
        showMsg.useSellStype = true;
        showMsg.costCurrentType = _CurrencyType.Coin;
        showMsg.cost = sellPrice;
        showMsg.OKCallback = OnSellEquipmentConfirmed;
        showMsg.OKCallbackData = equipment;
        showMsg.OKText = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlMagicMirror, "UIMagicMirrorLeft_Text_ChangeLimitFacade_OK");
        showMsg.useButton2 = true;
        showMsg.button2Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlMagicMirror, "UIMagicMirrorLeft_Text_ChangeLimitFacade_Cancel");
        showMsg.sellFacadeText = string.Empty;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(showMsg);
    }

    /// <summary>
    /// Closes this dialog first, which also restores unsaved skills. It then removes the weapon
    /// from the player's list, adds the sell price to GameMoney and notifies the server. An
    /// equipped item is first unequipped both locally and by request. The inventory panel is
    /// refreshed only when it is loaded and shown.
    /// </summary>
    void OnSellEquipmentConfirmed(object data)
    {
		Weapon equipment = data as Weapon;
        if (equipment == null)
        {
            return;
        }
        
        OnClose(null);
        
        // Remove from inventory
        if (equipment.Equiped)
        {
            PlayerCache.Inst.EquipWeapon(equipment, false);
            RequestMgr.Inst.Request(new EquipWeaponRequest(equipment.Guid, false));
        }
        PlayerCache.Inst.MyPlayer.AvatarData.Weapons.Remove(equipment);
        EquipmentConfig.Equipment equipmentCfg = ConfigDatabase.equipmentConfig.GetEquipmentByID(equipment.WeaponID);
        PlayerCache.Inst.MyPlayer.GameMoney += ConfigDatabase.equipmentConfig.GetEquipmentSellPrice(equipmentCfg.EquipmentType, equipment.Level, equipment.QualityLevel);

        // Notify the Server
        RequestMgr.Inst.Request(new SellEquipmentRequest(equipment.Guid));

        // Refresh UIPnlInventory
        SysUIEnv uiEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        if (uiEnv.IsUIModuleLoaded(typeof(UIPnlInventory)) && uiEnv.GetUIModule<UIPnlInventory>().IsShown)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlInventory>().RefreshConsumableData();
        }
    }

}
