/*
 * Runs the weapon strengthening panel: a pooled scroll list of the player's weapons and, for the
 * selected weapon, its stats now and at the next level, the gold cost, and a button that raises
 * its level by one. Show resets the view and starts FillPage, which adds items in batches and
 * selects the first weapon it accepts. Clicks on list items go through OnClickEquipment, which
 * stores the item on btnStrengthen.Data for OnClickStengthen to read. RefreshContents sets which
 * sections are visible and whether the button is enabled from the weapon's level, the configured
 * maximum and the player's level. The upgrade is applied to the local cache and the panel before
 * the request is sent.
 */
using WeldaNix;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;

public class UIPnlWpnStrengthen : UIModule
{
    // 武器器库
    public GameObjectPool weaponListItemPool;
    public UIScrollList scrollList;
    // 更新已选中物品的委托
    public delegate void SelectEquipmentHandler(Guid ID);
    /// <summary>
    /// Each added list item appends its SetSelectState; invoking it with a Guid updates every
    /// item's highlight.
    /// </summary>
    private SelectEquipmentHandler seletedHandler;

    // 锻造武器名字和等级
    public SpriteText nameAndLevel;

    #region Cost
    /// <summary>
    /// Current-level stats section, shown once a weapon is selected.
    /// </summary>
    public GameObject curLevelObj;
    /// <summary>
    /// Carries the max-level text or the player-level tip; emptied when an upgrade is possible.
    /// </summary>
    public SpriteText maxLvNotice;
    /// <summary>
    /// Next-level stats, shown and hidden together with costObj.
    /// </summary>
    public GameObject nextLevelObj;
    public GameObject costObj;
    /// <summary>
    /// Only one of these three icons is visible at a time, chosen by HideBuckIcons.
    /// </summary>
    public UIBox goldIcon;
    public UIBox coinIcon;
    public UIBox contributionIcon;
    /// <summary>
    /// Upgrade cost as gold text.
    /// </summary>
    public SpriteText buckValue;
    #endregion

    #region Attribute
    /// <summary>
    /// Stat rows, at most four per panel.
    /// </summary>
    public EquipmentContents curLvContents;
    public EquipmentContents nextLvContents;
    #endregion

    #region weapon
    public UIElemWeaponIcon weaponIcon;
    #endregion

    //进化按钮
    public UIButton btnStrengthen;

    public SpriteText nextLevelText;

    public override void Dispose()
    {
        ClearScrollList();
        base.Dispose();
    }

    /// <summary>
    /// Re-wires the button by method name on every open and keeps it disabled until a selection
    /// enables it.
    /// </summary>
    public override bool Show()
    {

        if (!base.Show())
            return false;

        // 排序
        PlayerCache.Inst.SortPlayerWeapons();

        // 重置
        ClearScrollList();

        // 清除已有的数据
        ClearData();

        // 刷新界面
        StartCoroutine("FillPage");

        // 按钮
        btnStrengthen.methodToInvoke = "OnClickStengthen";
        btnStrengthen.scriptWithMethodToInvoke = this;
        // FillPage selects the first weapon it accepts, and RefreshContents then decides whether
        // to enable the button.
        btnStrengthen.controlIsEnabled = false;

        return true;
    }

    private static int SortWeaponList(WeldaNix.ClientClass.Weapon wpnObj1, WeldaNix.ClientClass.Weapon wpnObj2)
    {
        if ((object)wpnObj1 == null && (object)wpnObj2 == null)
            return 0;
        if ((object)wpnObj1 != null && (object)wpnObj2 == null)
            return -1;
        if ((object)wpnObj1 == null && (object)wpnObj2 != null)
            return 1;
        if (wpnObj1.Equiped && !wpnObj2.Equiped)
            return -1;
        if (!wpnObj1.Equiped && wpnObj2.Equiped)
            return 1;
        if (!wpnObj1.Equiped && !wpnObj2.Equiped)
        {
            if (wpnObj1.Level > wpnObj2.Level)
                return -1;
            else if (wpnObj1.Level < wpnObj2.Level)
                return 1;
            else
                return 0;
        }
        if (wpnObj1.Equiped && wpnObj2.Equiped)
        {
            if (wpnObj1.Level > wpnObj2.Level)
                return -1;
            else if (wpnObj1.Level < wpnObj2.Level)
                return 1;
            else
                return 0;
        }
        return 0;
    }
    public override void Hide()
    {
        // Hide only stops and clears the list; the stat panels are reset by the next Show.
        if (!pnl.IsShown) return;

        ClearScrollList();

        base.Hide();
    }

    /// <summary>
    /// Blanks stats, resets the icon to the quality template, and hides the current-level,
    /// next-level and cost sections along with their texts.
    /// </summary>
    private void ClearData()
    {
        curLvContents.ClearUIContents();
        nextLvContents.ClearUIContents();

        // 数据复位
        UIMainMenuTemplate mainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        weaponIcon.SetData(mainMenu.QualityTemplate);
        nextLevelObj.SetActiveRecursively(false);
        curLevelObj.SetActiveRecursively(false);
        costObj.SetActiveRecursively(false);

        nameAndLevel.Text = string.Empty;
        buckValue.Text = string.Empty;
        maxLvNotice.Text = string.Empty;
    }
    private IEnumerator FillPage()
    {
        yield return null;

        // The list is cleared again after the one-frame wait, before any item is added.
        scrollList.ClearList(false);
        scrollList.ScrollPosition = 0f;

        int step = 0;
        UIElemSimpleListItem defaultItem = null;
        // 填充武器器库物品
        foreach (WeldaNix.ClientClass.Weapon weapon in PlayerCache.Inst.MyPlayer.AvatarData.Weapons)
        {
            {
                UIListItemContainer itemCont = weaponListItemPool.AllocateItem().GetComponent<UIListItemContainer>();
                UIElemSimpleListItem itemControl = itemCont.gameObject.GetComponent<UIElemSimpleListItem>();

                // 禁用装备武器
                if (!itemControl.SetData(weapon, weapon.Equiped, this, "OnClickEquipment", "OnClickWeaponStatus")) continue;

                itemCont.ScanChildren();
                scrollList.AddItem(itemCont);

                seletedHandler += itemControl.SetSelectState;

                // The first accepted weapon, which may not be the first in the sorted list if
                // earlier ones are rejected, is selected at once: highlighted, shown in the panel
                // and stored as the button's data.
                if (defaultItem == null)
                {
                    defaultItem = itemControl;
                    // 选中UI
                    seletedHandler(weapon.Guid);
                    RefreshContents(weapon);
                    btnStrengthen.Data = (object)itemControl;
                }
            }

            // Pauses one frame after every sixth added weapon; skipped weapons do not count.
            if (step++ > 4)
            {
                step = 0;
                yield return null;
            }
        }
    }

    private void ClearScrollList()
    {
        StopCoroutine("FillPage");
        scrollList.ClearList(false);
        scrollList.ScrollPosition = 0f;
    }

    /// <summary>
    /// Highlights the clicked weapon, refreshes the panel and hands the list item to the strengthen
    /// button; clicking the same weapon again just refreshes.
    /// </summary>
    private void OnClickEquipment(UIButton btn)
    {

        UIElemSimpleListItem listItem = (UIElemSimpleListItem)btn.Data;

        WeldaNix.ClientClass.Weapon weapon = listItem.Weapon;
        if (weapon == null)
            return;

        // 选中UI
        seletedHandler(weapon.Guid);

        RefreshContents(weapon);

        btnStrengthen.Data = (object)listItem;
    }

    /// <summary>
    /// Shows the current and next-level stats and the cost. The player-level check comes last and
    /// applies only below the max level.
    /// </summary>
    public void RefreshContents(WeldaNix.ClientClass.Weapon weapon)
    {
        curLevelObj.SetActiveRecursively(true);
        curLvContents.ClearUIContents();
        nextLvContents.ClearUIContents();
        //武器基础数据
        ClientServerCommon.ItemDescConfig.Item itemDesc = ConfigDatabase.itemDescConfig.GetItemByID(weapon.WeaponID);
        ClientServerCommon.EquipmentConfig.Equipment equipment = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);
        UIMainMenuTemplate mainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        Dictionary<int, float> attrDictionary = new Dictionary<int, float>();

        // Arguments are placed as colour tag, level, then name; e.g. level 12 gives the tag, "LV
        // 12", then the translated name.
        this.nameAndLevel.Text = string.Format("{0} LV {2} {1}", GameDefines.GetWeaponQuailtyColorTag(ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel).QualityType), ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkWeaponDesc, itemDesc.Name), weapon.Level);

        // 初始化武器基础数据
        weaponIcon.SetData(weapon, mainMenu.QualityTemplate);

        // 计算武器基础属性
        var calEquipment = new ClientServerCommon.CommonAlgorithm.Equipment(equipment.ID, weapon.Level, weapon.QualityLevel);
        ClientServerCommon.CommonAlgorithm.CalculateEquipmentAttribute(calEquipment, ref attrDictionary);

        // 武器名称 , 等级
        curLvContents.SetAttributeData(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgWeaponInfor_Wpnlv"), weapon.Level);

        foreach (var key in attrDictionary.Keys)
        {
            // 武器所有属性
            curLvContents.SetAttributeData(ClientServerCommon.TypeNameContainer<ClientServerCommon.AvatarAttributeType>.GetDisplayNameByType(key), (int)attrDictionary[key]);
        }

        // The dictionary is reused for the next-level stats, so it is emptied first.
        attrDictionary.Clear();

        #region 消耗以及下级武器属性
        // Below the configured maximum, next-level stats are computed at Level + 1 with the same
        // quality, and the cost comes from the upgrade setting for this equipment type and quality
        // at the current level.
        if (weapon.Level < ConfigDatabase.levelConfig.GetWpnMaxLevel())
        {
            nextLevelObj.SetActiveRecursively(true);
            costObj.SetActiveRecursively(true);
            maxLvNotice.Text = string.Empty;

            // 计算武器下一级属性
            calEquipment = new ClientServerCommon.CommonAlgorithm.Equipment(equipment.ID, weapon.Level + 1, weapon.QualityLevel);
            ClientServerCommon.CommonAlgorithm.CalculateEquipmentAttribute(calEquipment, ref attrDictionary);

            // 武器名称 , 等级
            nextLvContents.SetAttributeData(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgWeaponInfor_Wpnlv"), weapon.Level + 1);

            foreach (var key in attrDictionary.Keys)
            {
                // 武器所有属性
                nextLvContents.SetAttributeData(ClientServerCommon.TypeNameContainer<ClientServerCommon.AvatarAttributeType>.GetDisplayNameByType(key), (int)attrDictionary[key]);
            }
            // Shows only the gold icon.
            HideBuckIcons(_CurrencyType.Gold);
            ClientServerCommon.EquipmentConfig.UpgradeLevelSetting upgradeSetting = ConfigDatabase.equipmentConfig.GetUpgradeLevelSetting(equipment.EquipmentType, weapon.QualityLevel);
            this.buckValue.Text = GameDefines.GetGoldString(upgradeSetting.GetUpgradeCost(weapon.Level));
        }
        else
        {
            maxLvNotice.Text = "Weapon has been to max level.";
            costObj.SetActiveRecursively(false);
            nextLevelObj.SetActiveRecursively(false);

        }
        #endregion

        // Final gate: at max level the button is off; below it the weapon level must be strictly
        // under the player level. Example: weapon 10 with player 10 disables the button, hides the
        // cost and next-level stats just filled in and shows the player-level tip; player 11
        // enables it.
        if (weapon.Level >= ConfigDatabase.levelConfig.GetWpnMaxLevel())
            btnStrengthen.controlIsEnabled = false;
        else if (weapon.Level < PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level)
        {
            nextLevelObj.SetActiveRecursively(true);
            costObj.SetActiveRecursively(true);
            btnStrengthen.controlIsEnabled = true;

            maxLvNotice.Text = string.Empty;
        }
        else
        {
            maxLvNotice.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIPnlWpnUpgrades_Tip1");
            btnStrengthen.controlIsEnabled = false;
            costObj.SetActiveRecursively(false);
            nextLevelObj.SetActiveRecursively(false);

        }
    }

    private void OnClickWeaponStatus(UIButton btn)
    {
        UIElemWeaponListItem listItem = (UIElemWeaponListItem)btn.Data;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog(listItem.Weapon, false);
    }

    #region 强化
    private void OnClickStengthen(UIButton btn)
    {
        // The item was stored on the button's Data by OnClickEquipment or FillPage.
        UIElemSimpleListItem listItem = (UIElemSimpleListItem)btn.Data;
        WeldaNix.ClientClass.Weapon weapon = listItem.Weapon;
        ClientServerCommon.EquipmentConfig.Equipment equipment = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);
        // The cost is looked up at the level before the increment, the same figure RefreshContents
        // showed; a level 7 weapon pays the level 7 cost and becomes level 8.
        ClientServerCommon.EquipmentConfig.UpgradeLevelSetting upgradeSetting = ConfigDatabase.equipmentConfig.GetUpgradeLevelSetting(equipment.EquipmentType, weapon.QualityLevel);

        // 金钱判断
        if (!GameMain.Inst.GetSysModule<SysUIEnv>().DeductMoneyCostAndTryToShowDialog(_CurrencyType.Gold, upgradeSetting.GetUpgradeCost(weapon.Level)))
        {
            return;
        }

        // Level is raised in the local cache and player attributes are recalculated before the
        // request is sent; the panel and the list item are redrawn from that local state.
        weapon.Level++;
        PlayerCache.CalculateAttributes(PlayerCache.Inst.MyPlayer.AvatarData);

        // 刷新部分
        RefreshContents(weapon);
        listItem.RefreshBaseData();
        RequestMgr.Inst.Request(new UpgradeEquipmentLevelRequest(weapon.Guid));

        #region Guide
        // Reports the upgrade to the quest system as an UpgradeWeaponLevel event for the player's
        // avatar.
        ClientServerCommon.QuestSystem.QuestEvent questEvent = new ClientServerCommon.QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, ClientServerCommon.QuestConfig._QuestFinishType.UpgradeWeaponLevel);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
        #endregion
    }
    #endregion

    #region IconManger
    /// <summary>
    /// Shows only the icon whose currency type equals the argument; Gold hides the coin and
    /// contribution icons.
    /// </summary>
    public void HideBuckIcons(int currencyType)
    {
        goldIcon.Hide(!(_CurrencyType.Gold == currencyType));
        coinIcon.Hide(!(_CurrencyType.Coin == currencyType));
        contributionIcon.Hide(!(_CurrencyType.Contribution == currencyType));
    }
    #endregion

    [Serializable]
    public class EquipmentContents
    {
        // 属性名称
        public List<SpriteText> attributeList;
        // 属性值
        public List<SpriteText> attributeValueList;

        private int count = 0;

        public void SetAttributeData(string attributeName, int value)
        {
            // Rows beyond the fourth are ignored: the level row plus up to three attributes, so
            // both lists need at least four entries.
            if (count >= 4)  // MAX 就是上面list最大值
                return;

            attributeList[count].Text = attributeName;
            attributeValueList[count].Text = value.ToString();

            count++;
        }

        /// <summary>
        /// Blanks every row in both lists and rewinds count to the first row.
        /// </summary>
        public void ClearUIContents()
        {
            foreach (var attribute in attributeList)
            {
                attribute.Text = string.Empty;
            }

            foreach (var attributeValue in attributeValueList)
            {
                attributeValue.Text = string.Empty;
            }

            count = 0;
        }
    }
}
