/*
 * Skill detail dialog that shows a skill's name, icon and upgrade cost, its current and next-level
 * descriptions, and its assemble bonuses. ShowSkillDialog stores the weapon, skill and mode, then
 * RefreshUI rebuilds every control from config and player state. The upgrade button path is
 * OnUpgradeSkill: it checks and deducts stones, and gold when protect mode is on, then sends an
 * UpgradeSkillRequest. The dialog's owner is expected to call OnUpgradeSkillResult and
 * ShowUpgradeSkillEffect when the reply arrives. Descriptions come from formula strings evaluated
 * by a MathParser that is fed the local avatar's computed attributes.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;
using static ClientServerCommon.QuestSystem;
using Bestcode.MathParser;

public class UIDlgSkillInfor : UIModule
{
    public UIChildLayoutControl layoutControl;

    public UIBox titleBorder;

    public UIElemSkillIcon skillIcon;

    public SpriteText upgradeNoticeText;
    public UIElemGameIcon upgradeCost;
    public UIButton upgradeBtn;
    public SpriteText protectNoticeText;
    public UIButton protectCost;
    public UIButton protectBtn;
    public UIButton protectFlag;

    public UIBox skillDescBorder;

    public UnityEngine.GameObject assembleDescBorder;
    public UIListItemContainer assembleDescCtrl;
    public UIScrollList assembleDescList;

    /// <summary>
    /// Weapon the skill is shown for; may be null, which disables assemble matching and makes WLV
    /// default to 1.
    /// </summary>
    private Weapon equipment = null;
    private Skill skill = null;

    /// <summary>
    /// When true, RefreshUI hides every upgrade and protect control and omits the next-level
    /// description.
    /// </summary>
    private bool viewMode = false;
    /// <summary>
    /// Protect option toggled by the protect button; when set, OnUpgradeSkill also charges gold. It
    /// is reset on each ShowSkillDialog and whenever the protect option is not offered.
    /// </summary>
    private bool protectMode = false;

    public delegate void SkillUpgradeCallback(int skillID);
    /// <summary>
    /// Invoked with the skill ID after OnUpgradeSkillResult has refreshed the dialog; may be null.
    /// </summary>
    private SkillUpgradeCallback skillUpgradeCB;
    

    #region Properties

    public Weapon Equipment
    {
        get { return equipment; }
    }

    public Skill Skill
    {
        get { return skill; }
    }

    public bool ViewMode
    {
        get { return viewMode; }
    }

    #endregion

    #region Show/Hide Method

    /// <summary>
    /// Hides first if already open so Show runs on a fresh dialog. State must be assigned before
    /// RefreshUI, which reads skill, equipment and the modes.
    /// </summary>
    public void ShowSkillDialog(Weapon weapon, Skill skill, bool viewMode, SkillUpgradeCallback updataCb)
    {
        if (IsShown)
        {
            Hide();
        }

        Show();

        this.skillUpgradeCB = updataCb;

        this.equipment = weapon;
        this.skill = skill;
        this.viewMode = viewMode;
        this.protectMode = false;

        RefreshUI();
    }

    #endregion

    //@ Private method
    private string GetWeaponSkillType()
    {
        if (this.skill == null)
            return string.Empty;

        CombatTurn combatTurn = ConfigDatabase.actionConfig.GetCombatTurnByID(this.skill.SkillID);
        if (combatTurn == null)
            return string.Empty;

        if (combatTurn.WeapontType == EquipmentConfig._WeaponType.Empty)
            return ConfigDatabase.stringsConfig.GetString("Code_WeaponSkillType", "WeaponSkillType_Normal");
        else if (combatTurn.WeapontType == EquipmentConfig._WeaponType.Heavy)
            return ConfigDatabase.stringsConfig.GetString("Code_WeaponSkillType", "WeaponSkillType_Heavy");
        else if ((combatTurn.WeapontType == EquipmentConfig._WeaponType.Light) || (combatTurn.WeapontType == EquipmentConfig._WeaponType.DualWield))
            return ConfigDatabase.stringsConfig.GetString("Code_WeaponSkillType", "WeaponSkillType_Light");
        else if (combatTurn.WeapontType == EquipmentConfig._WeaponType.Bow || combatTurn.WeapontType == EquipmentConfig._WeaponType.Dart)
            return ConfigDatabase.stringsConfig.GetString("Code_WeaponSkillType", "WeaponSkillType_Bow");
        else
            return string.Empty;
    }

    /// <summary>
    /// Rebuilds the whole dialog from the current skill: title, icon, upgrade and protect controls,
    /// level descriptions, and the assemble list.
    /// </summary>
    private void RefreshUI()
    {
        layoutControl.HideChildObj(skillDescBorder.gameObject, false);
        layoutControl.HideChildObj(assembleDescBorder, false);

        //comm ctrl
        UIMainMenuTemplate uiMainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        // 获取技能相关配置信息
        ItemDescConfig.Item itemCfg = ConfigDatabase.itemDescConfig.GetItemByID(skill.SkillID);
        CombatTurn combatCfg = ConfigDatabase.actionConfig.GetCombatTurnByID(skill.SkillID);
        // The lookup is for the next level, so a null result means the skill is already at its
        // maximum level. Every branch below checks this value.
        SkillUpgradeConfig.SkillUpgradeSetting upgradecfg = ConfigDatabase.skillUpgradeConfig.GetSkillUpgradeSettingSetting(combatCfg.SkillType, skill.Level + 1);

        // Title Border
        titleBorder.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkSkillDesc, itemCfg.Name) + GetWeaponSkillType();

        // Skill Icon
        skillIcon.SetData(skill);

        // Upgrade
        if (viewMode)
        {
            upgradeNoticeText.Text = string.Empty;
            upgradeCost.Hide(true);
            upgradeBtn.Hide(true);
            protectNoticeText.Text = string.Empty;
            protectCost.Hide(true);
            protectBtn.Hide(true);
            protectFlag.Hide(true);
        }
        else
        {
            // Max level: only the max-level notice is shown and every cost control is hidden.
            if (upgradecfg == null)
            {
                upgradeNoticeText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSkillInfor_maxlevel_text");
                upgradeCost.Hide(true);
                upgradeBtn.Hide(true);
                protectNoticeText.Text = string.Empty;
                protectCost.Hide(true);
                protectBtn.Hide(true);
                protectFlag.Hide(true);
            }
            else
            {
                //@ IsMaxGuildLevel
                if (combatCfg.SkillType == _SkillType.GuildSkill && skill.Level >= PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Level)
                {
                    upgradeNoticeText.Text = ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_UnionLevelLow");
                    upgradeCost.Hide(true);
                    upgradeBtn.Hide(true);
                    protectNoticeText.Text = string.Empty;
                    protectCost.Hide(true);
                    protectBtn.Hide(true);
                    protectFlag.Hide(true);
                }
                else
                {
                    // Stone is the mandatory upgrade cost and Coin is the optional protect cost.
                    // This branch dereferences upgrade without a null check.
                    SkillUpgradeConfig.SkillUpgradeSetting.Upgrade upgrade = upgradecfg.GetUpgradeSettingByType(SkillUpgradeConfig.SUConsumeType.Stone);
                    SkillUpgradeConfig.SkillUpgradeSetting.Upgrade protect = upgradecfg.GetUpgradeSettingByType(SkillUpgradeConfig.SUConsumeType.Coin);

                    // The rate is shown as a rounded percentage; a SuccessRate of 0.6 displays as
                    // 60.
                    string text = string.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSkillInfor_UpgradeRate"), (int)System.Math.Round(upgrade.SuccessRate * 100));

                    // Below a 100% rate, the text also states how many levels are lost on failure;
                    // at exactly 1 it says the level cannot drop.
                    if (upgrade.SuccessRate != 1)
                    {
                        text += string.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSkillInfor_UpgradeFailed"), (int)upgrade.FailedLevel);
                    }
                    else
                    {
                        text += ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSkillInfor_UpgradeFailed_Undown");
                    }
                    upgradeNoticeText.Text = text;

                    ItemConfig.Item cfg = ConfigDatabase.itemConfig.GetItemByType(ItemConfig.Item._Type.SkillStone);
                    upgradeCost.SetData(cfg.ID);
                    upgradeCost.border.Text = upgrade.Count.ToString();
                    upgradeCost.Hide(false);
                    upgradeBtn.Hide(false);

                    // Protect is offered only if the next level defines a Coin cost and the
                    // player's VIP level meets its VipLevel.
                    if (protect != null && PlayerCache.Inst.MyPlayer.AvatarData.Vip >= protect.VipLevel)
                    {
                        protectNoticeText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSkillInfor_ProtectText");
                        uiMainMenu.CurrencyIconTemplate.SetUIIcon(protectCost, _CurrencyType.Gold);
                        protectCost.Hide(false);
                        protectCost.Text = protect.Count.ToString();
                        protectBtn.Hide(false);
                        // The flag mirrors protectMode, so toggling the button and refreshing
                        // shows or hides it.
                        protectFlag.Hide(!protectMode);
                    }
                    else
                    {
                        // Clearing protectMode here keeps OnUpgradeSkill from charging gold for an
                        // option the player cannot see.
                        protectMode = false;
                        protectNoticeText.Text = string.Empty;
                        protectCost.Hide(true);
                        protectBtn.Hide(true);
                        protectFlag.Hide(true);
                    }
                }
            }
        }

        // Description Border
        if (equipment == null && combatCfg.SkillType == _SkillType.PlayerSkill)
        {
            skillDescBorder.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSkillInfor_Text_MessageNotice");
        }
        else
        {
            // 显示当前等级描述
            SkillUpgradeConfig.SkillUpgradeSetting skillSetting = ConfigDatabase.skillUpgradeConfig.GetSkillUpgradeSettingSetting(combatCfg.SkillType, skill.Level);
            // Checks that the config returned for the current level matches skill.Level.
            Debug.Assert(skill.Level == skillSetting.Level);
            string desc = GameDefines.txColorOrange.ToString() + string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgMessage", "UIDlgMessage_SpecialSkill_CurrenLV"),
                               skillSetting.Level, ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkSkillDesc, itemCfg.Name));
            desc += "\n" + GameDefines.txColorWhite.ToString() + GetSkillDescription(skillSetting.Level);

            // 下一级技能描述
            if (!viewMode && upgradecfg != null)
            {
                desc += "\n" + GameDefines.txColorOrange.ToString() + string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIDlgMessage", "UIDlgMessage_SpecialSkill_NextLV"),
                                 upgradecfg.Level);
                desc += "\n" + GameDefines.txColorWhite.ToString() + GetSkillDescription(upgradecfg.Level);
            }

            skillDescBorder.Text = desc;
        }
        // The box is resized to the rendered text's height plus 14, then shown in the layout
        // again.
        skillDescBorder.SetSize(skillDescBorder.width, skillDescBorder.spriteText.TopLeft.y - skillDescBorder.spriteText.BottomRight.y + 14);
        layoutControl.HideChildObj(skillDescBorder.gameObject, false);

        // Assemble Description Border
        SkillDescConfig.SkillSetting skillDescCfg = ConfigDatabase.skillDescConfig.GetSkillByID(skill.SkillID);
        // The assemble section is hidden entirely when the skill has no assemble entries.
        if (skillDescCfg.GetAssembleCount() > 0)
        {
            layoutControl.HideChildObj(assembleDescBorder, false);
            string desc = string.Empty;
            for (int i = 0; i < skillDescCfg.GetAssembleCount(); i++)
            {
                SkillDescConfig.AssembleSetting assembleCfg = skillDescCfg.GetAssembleByIndex(i);

                // Entries whose UnlockSkillLevel is above the current skill level are skipped, not
                // shown greyed out.
                if (skill.Level < assembleCfg.UnlockSkillLevel)
                {
                    continue;
                }

                if (desc != string.Empty)
                {
                    desc += "\n";
                }
                // Entries whose requirements the current weapon meets are shown in gold-yellow;
                // the rest are shown in white.
                bool enable = CheckAssembleRequirement(assembleCfg);
                if (enable)
                {
                    desc += GameDefines.colorGoldYellow;
                }
                else
                {
                    desc += GameDefines.colorWhite;
                }
                desc += ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkSkillDesc, assembleCfg.Desc);
            }

            assembleDescCtrl.Text = desc;

            // The list is cleared and the one container holding all the text is added back, so
            // repeated refreshes never stack copies.
            assembleDescList.ClearList();
            assembleDescList.AddItem(assembleDescCtrl);
        }
        else
        {
            layoutControl.HideChildObj(assembleDescBorder, true);
        }
    }

    /// <summary>
    /// Returns false with no weapon or if any unmet requirement has Required set. Otherwise it
    /// returns true only if at least one requirement is met. For example, a required subtype that
    /// matches plus an optional skill that is missing gives a meetCount of 1 and returns true. An
    /// entry with zero requirements returns false. A requirement type not handled in the switch
    /// counts as unmet.
    /// </summary>
    private bool CheckAssembleRequirement(SkillDescConfig.AssembleSetting assembleCfg)
    {
        if (equipment == null)
        {
            return false;
        }
        int meetCount = 0;
        for (int i = 0; i < assembleCfg.GetRequirementCount(); i++)
        {
            SkillDescConfig.AssembleSetting.Requirement requirement = assembleCfg.GetRequirementByIndex(i);

            bool meet = false;
            switch (requirement.Type)
            {
                case SkillDescConfig.AssembleSetting.SARTypeEquipmentSubType:
                {
                    int requitedEquipSubType = requirement.Value;
                    EquipmentConfig.Equipment equipmentCfg = ConfigDatabase.equipmentConfig.GetEquipmentByID(equipment.WeaponID);
                    meet = equipmentCfg.SubType == requitedEquipSubType;
                }
                break;
                case SkillDescConfig.AssembleSetting.SARTypeSkillID:
                {
                    int requitedSkillID = requirement.Value;
                    meet = (equipment.GetSkillByID(requitedSkillID) != null);
                }
                break;
            }
            if (!meet)
            {
                if (requirement.Required)
                {
                    return false;
                }
            }
            else
            {
                meetCount++;
            }
        }

        return meetCount != 0;
    }

    /// <summary>
    /// Builds a parser whose variables are the local avatar's base attributes, computed from
    /// proficiencies, the current weapon and equipped facades, plus WLV.
    /// </summary>
    private MathParser GetSkillMathParser()
    {
        AvatarData myAvatarData = PlayerCache.Inst.MyPlayer.AvatarData;

        // WLV
        var proficients = new List<CommonAlgorithm.Proficient>();
        // Each proficiency is the base value plus the bonus value: remote for Piercing, light for
        // Slashing, heavy for Bludgeoning.
        proficients.Add(new CommonAlgorithm.Proficient(_EquipmentProficientType.Piercing, myAvatarData.AvatarProperty.BaseRemoteWeaponProficient + myAvatarData.AvatarProperty.RemoteWeaponProficient));
        proficients.Add(new CommonAlgorithm.Proficient(_EquipmentProficientType.Slashing, myAvatarData.AvatarProperty.BaseLightWeaponProficient + myAvatarData.AvatarProperty.LightWeaponProficient));
        proficients.Add(new CommonAlgorithm.Proficient(_EquipmentProficientType.Bludgeoning, myAvatarData.AvatarProperty.BaseHeavyWeaponProficient + myAvatarData.AvatarProperty.HeavyWeaponProficient));

        // 计算属性
        var equipments = new List<CommonAlgorithm.Equipment>();
        if (equipment != null)
        {
            equipments.Add(new CommonAlgorithm.Equipment(equipment.WeaponID, equipment.Level, equipment.QualityLevel));
        }

        var facadeIDArray = new List<int>();
        foreach (Facade facade in myAvatarData.Facades)
        {
            if (facade.IsEquipped)
            {
                facadeIDArray.Add(facade.FacadeID);
            }
        }

        var attributes = CommonAlgorithm.CalculateAvatarAttribute(myAvatarData.AvatarAttrib.Level, proficients, equipments, facadeIDArray, false, false);

        // 计算
        MathParser mathParser = new MathParser();
        // WLV is the weapon's level, or 1 when the dialog has no weapon.
        mathParser.SetVariable("WLV", equipment != null ? equipment.Level : 1);
        foreach (CommonAlgorithm.Attribute a in attributes)
        {
            // Only base-type attributes become variables; each one is set to the sum of every
            // attribute sharing that base type. A base type met more than once is set again with
            // the same value.
            if (AvatarAttributeType.IsBaseType(a.type))
            {
                mathParser.SetVariable(TypeNameContainer<AvatarAttributeType>.GetNameByType(a.type), GetCombinedAttributes(attributes, a.type));
            }
        }

        return mathParser;
    }

    /// <summary>
    /// Sums the values of all attributes whose base type equals type. For example, entries of 10
    /// and 5 with that base type give 15.
    /// </summary>
    static float GetCombinedAttributes(List<CommonAlgorithm.Attribute> attributes, int type)
    {
        float sum = 0.0f;
        foreach (CommonAlgorithm.Attribute a in attributes)
        {
            if (AvatarAttributeType.GetBaseType(a.type) == type)
            {
                sum += a.value;
            }
        }

        return sum;
    }

    /// <summary>
    /// Evaluates each value formula of the given level and inserts the results into the skill's
    /// localized text. It returns an empty string if the skill or level has no description config.
    /// A new parser, and a fresh attribute calculation, is built on every call.
    /// </summary>
    private string GetSkillDescription(int skillLevel)
    {
        MathParser mathParser = GetSkillMathParser();

        SkillDescConfig.SkillSetting skillCfg = ConfigDatabase.skillDescConfig.GetSkillByID(Skill.SkillID);
        SkillDescConfig.LevelDesc levelCfg = skillCfg != null ? skillCfg.GetLevelByLevel(skillLevel) : null;

        if (skillCfg != null && levelCfg != null)
        {
            int[] values = new int[levelCfg.GetValueCount()];
            for (int i = 0; i < levelCfg.GetValueCount(); i++)
            {
                mathParser.Expression = levelCfg.GetValueByIndex(i).Text;
                try
                {
                    // A formula that fails to evaluate is logged and leaves 0 in its slot, so the
                    // text still formats.
                    values[i] = mathParser.Evaluate().ToInt32(null);
                }
                catch (System.Exception e)
                {
                    Debug.Log(e.Message);
                }
            }

            return FormatStringWithValues(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkSkillDesc, skillCfg.Text), values);
        }


        return string.Empty;
    }

    /// <summary>
    /// Formats with up to five values. An empty array, or more than five values, returns the string
    /// unformatted. A format exception is logged and returns an empty string.
    /// </summary>
    private string FormatStringWithValues(string str, int[] values)
    {
        try
        {
            switch (values.Length)
            {
            case 0:
                return str;
            case 1:
                return string.Format(str, values[0]);
            case 2:
                return string.Format(str, values[0], values[1]);
            case 3:
                return string.Format(str, values[0], values[1], values[2]);
            case 4:
                return string.Format(str, values[0], values[1], values[2], values[3]);
            case 5:
                return string.Format(str, values[0], values[1], values[2], values[3], values[4]);
            default:
                return str;
            }
        }
        catch (System.Exception e)
        {
            Debug.LogError(e.Message);
            return string.Empty;
        }
    }

    #region Hide Method
    public override void Hide()
    {
        base.Hide();
    }
    #endregion

    #region Button Event Handler
    private void OnClose(UIButton button)
    {
        Hide();
    }

    /// <summary>
    /// Plays the success or failure particle effect on the skill icon.
    /// </summary>
    public void ShowUpgradeSkillEffect(bool isSuccess)
    {
        SysFx sysFx = GameMain.Inst.GetSysModule<SysFx>();
        if (isSuccess)
        {
            sysFx.PlayPfx("p_UI_SkillLevelUp", skillIcon.gameObject, true);
        }
        else
        {
            sysFx.PlayPfx("p_UI_SkillLevelUpFail", skillIcon.gameObject, true);
        }
    }

    /// <summary>
    /// Toggles protect mode and redraws so the flag and the later gold charge match.
    /// </summary>
    private void OnUpgradeCoinSkill(UIButton btn)
    {
        protectMode = !protectMode;
        RefreshUI();
    }

    private void OnUpgradeSkill(UIButton button)
    {
        CombatTurn combatTurn = ConfigDatabase.actionConfig.GetCombatTurnByID(skill.SkillID);
        // Looked up again for the next level. This dereferences the result without a null check,
        // and RefreshUI only shows the upgrade button when the result is non-null.
        SkillUpgradeConfig.SkillUpgradeSetting upgradecfg = ConfigDatabase.skillUpgradeConfig.GetSkillUpgradeSettingSetting(combatTurn.SkillType, skill.Level + 1);
        SkillUpgradeConfig.SkillUpgradeSetting.Upgrade upgrade = upgradecfg.GetUpgradeSettingByType(SkillUpgradeConfig.SUConsumeType.Stone);

        // 判断石头数是否滿足
        if (PlayerCache.Inst.GetConsumableCountByType(PlayerCache.Inst.MyPlayer, 6) < upgrade.Count)
        {
            UIDlgMessage.ShowData msg = new UIDlgMessage.ShowData();
            msg.message = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgSkillInfor_SkillStoneNotEnought");
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(msg);

            return;
        }


        // Gold is deducted before any stones; if the deduction fails, the method returns with
        // nothing changed locally.
        if (protectMode)
        {
            SkillUpgradeConfig.SkillUpgradeSetting.Upgrade protect = upgradecfg.GetUpgradeSettingByType(SkillUpgradeConfig.SUConsumeType.Coin);
            if (!GameMain.Inst.GetSysModule<SysUIEnv>().DeductMoneyCostAndTryToShowDialog(_CurrencyType.Gold, protect.Count))
            {
                return;
            } 
        }

        ItemConfig.Item cfg = ConfigDatabase.itemConfig.GetItemByType(ItemConfig.Item._Type.SkillStone);


        // Stones are subtracted from the local cache before the request is sent.
        PlayerCache.Inst.MyPlayer.AvatarData.GetConsumableByID(cfg.ID).Amount-= upgrade.Count;

        // The request carries protectMode, so the gold charge above and the flag sent stay
        // consistent.
        RequestMgr.Inst.Request(new UpgradeSkillRequest(skill.SkillID, protectMode));
    }

    #endregion

    // 进步了提升
    public void OnUpgradeSkillResult()
    {
        RefreshUI();
        QuestEvent questEvent = new QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, QuestConfig._QuestFinishType.UpdateSkill);
        questEvent.AddParam(QuestConfig._ConditionType.SkillLevel, skill.Level);
        Debug.Log("skill.Level " + skill.Level);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
        if (skillUpgradeCB != null)
        {
            skillUpgradeCB(Skill.SkillID);
        }
    }
}
