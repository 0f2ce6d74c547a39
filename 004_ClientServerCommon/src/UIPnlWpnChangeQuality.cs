/*
 * Drives the weapon quality-upgrade panel. Show checks the player's level against the unlock
 * setting, then restarts the FillPage coroutine, which lists the player's weapons and selects the
 * first accepted one. Selecting a weapon runs RefreshContents, which shows current and
 * next-quality stats, required materials with owned/needed counts and the coin price of the
 * shortfall. It also stores the state the action handlers read: curItem, canChangeQuality,
 * isNeedEquipmentBook, immediateCostCoin and the shortfall dictionary in btnFillMaterial.Data.
 * OnClickFillMaterial pays coins, adds the shortfall and sends a fill request. It then runs
 * OnClickChangeQuality, which consumes materials, raises the quality locally and sends the upgrade
 * request.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using WeldaNix.ClientClass;
using WeldaNix;
using ClientServerCommon;

public class UIPnlWpnChangeQuality : UIModule
{
    /// <summary>
    /// Fills up to five name/value rows of one stats column, where count is the next free row and
    /// only ClearUIContents resets it.
    /// </summary>
    [System.Serializable]
    public class EquipmentContents
    {
        public List<SpriteText> attributeList;
        public List<SpriteText> attributeValueList;
        int count;

        public void SetAttributeData(string attributeName, int value)
        {
            // Rows beyond the fifth are dropped silently, so the level row, attribute rows and
            // skill-slot row written by RefreshContents together show at most five entries.
            if (count >= 5)
                return;

            attributeList[count].Text = attributeName;
            attributeValueList[count].Text = value.ToString();
            count++;
        }

        public void ClearUIContents()
        {
            // Blanks every label in both lists and restarts row filling at the first row.
            foreach (SpriteText text in attributeList)
            {
                text.Text = string.Empty;
            }
            foreach (SpriteText text in attributeValueList)
            {
                text.Text = string.Empty;
            }
            count = 0;
        }
    }

    public SpriteText lockText;
    public GameObject uiRoot;
    public GameObjectPool weaponListItemPool;
    public UIScrollList scrollList;

    /// <summary>
    /// Multicast delegate built up in FillPage from each list item's SetSelectState. Invoking it
    /// with a weapon GUID lets every listed item update its own selected state.
    /// </summary>
    SelectEquipmentHandler seletedHandler = null;

    public SpriteText curName;
    public SpriteText curLevelAndQuality;
    public SpriteText maxLvNotice;
    public SpriteText nextName;
    public SpriteText nextLvAndQuality;
    public UIButton btnFillMaterial;
    public SpriteText buckValue;
    public EquipmentContents curQualityContents;
    public EquipmentContents nextQualityContents;
    public UIElemWeaponIcon weaponIcon;

    public UIButton btnChangeQuality;
    public UIElemGameIcon scrollIcon;
    public SpriteText scrollCount;

    public List<UIElemGameIcon> materialIconList;
    public List<SpriteText> txMaterialList;

    /// <summary>
    /// Set by RefreshContents and copied into btnChangeQuality.controlIsEnabled. It is false at max
    /// quality, or when the scroll or any other material is short.
    /// </summary>
    bool canChangeQuality = false;
    /// <summary>
    /// List item of the selected weapon, whose Weapon OnClickFillMaterial and OnClickChangeQuality
    /// act on.
    /// </summary>
    UIElemSimpleListItem curItem = null;
    /// <summary>
    /// Coin price of the current material shortfall, computed in RefreshContents and charged by
    /// OnClickFillMaterial.
    /// </summary>
    int immediateCostCoin;
    /// <summary>
    /// True when the scroll-type requirement is unmet. Buying materials does not cover it, so
    /// OnClickFillMaterial only shows a tip.
    /// </summary>
    bool isNeedEquipmentBook;

    public delegate void SelectEquipmentHandler(System.Guid ID);

    public override void Dispose()
    {
        ClearScrollList();
        base.Dispose();
    }

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }
        // Below the unlock level the panel is locked: the content root is hidden and a lock
        // message with the required level is shown, yet Show still reports success.
        int vipUnlockLevel = ConfigDatabase.questConfig
                .GetCameContentSettingByType(QuestConfig.GameContentSetting._Type.WeaponChangeQuality).UnlockLevel;
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level < vipUnlockLevel)
        {
            uiRoot.SetActiveRecursively(false);
            lockText.Text = string.Format(
                    ConfigDatabase.stringsConfig.GetString("UI", "UIPnlWpnFusion_Lock"),
                    vipUnlockLevel);
            return true;
        }

        uiRoot.SetActiveRecursively(true);
        lockText.Text = string.Empty;
        PlayerCache.Inst.SortPlayerWeapons();
        // Stopping any running FillPage and clearing the list before restarting it keeps two fills
        // from adding items to the same list.
        ClearScrollList();
        ClearData();
        StartCoroutine("FillPage");

        // Buttons call handlers by method name on this script. The upgrade button stays disabled
        // and the fill-material button hidden until RefreshContents decides their state.
        btnChangeQuality.methodToInvoke = "OnClickChangeQuality";
        btnChangeQuality.scriptWithMethodToInvoke = this;
        btnChangeQuality.controlIsEnabled = false;

        btnFillMaterial.methodToInvoke = "OnClickFillMaterial";
        btnFillMaterial.scriptWithMethodToInvoke = this;
        btnFillMaterial.controlIsEnabled = true;
        btnFillMaterial.gameObject.SetActiveRecursively(false);

        // Material and scroll icons both route clicks to OnClickMaterial, which shows the item
        // tip.
        foreach (UIElemGameIcon icon in materialIconList)
        {
            icon.Initialize(this, "OnClickMaterial");
        }
        scrollIcon.Initialize(this, "OnClickMaterial");

        return true;
    }

    /// <summary>
    /// Orders weapons non-null before null, equipped before unequipped, then higher Level first,
    /// and returns 0 for equal groups and levels. Example: an equipped level 5 weapon sorts before
    /// an unequipped level 30 one, and unequipped weapons at levels 30 and 5 sort 30 first.
    /// </summary>
    private static int SortWeaponList(Weapon wpnObj1, Weapon wpnObj2)
    {
        if (wpnObj1 == null && wpnObj2 == null)
        {
            return 0;
        }
        else if (wpnObj1 != null && wpnObj2 == null)
        {
            return -1;
        }
        else if (wpnObj1 == null && wpnObj2 != null)
        {
            return 1;
        }
        else
        {
            if(wpnObj1.Equiped&&!wpnObj2.Equiped )
            {
                return -1;
            }
            else if(!wpnObj1.Equiped && wpnObj2.Equiped)
            {
                return 1;
            }
            else if (!wpnObj1.Equiped && !wpnObj2.Equiped)
            {
                if(wpnObj1.Level > wpnObj2.Level)
                {
                    return -1;
                }
                else if (wpnObj1.Level < wpnObj2.Level)
                {
                    return 1;
                }
                return 0;
            }
            else if (wpnObj1.Equiped && wpnObj2.Equiped)
            {
                if (wpnObj1.Level > wpnObj2.Level)
                {
                    return -1;
                }
                else if (wpnObj1.Level < wpnObj2.Level)
                {
                    return 1;
                }
                return 0;
            }
        }
        return 0;
    }

    public override void Hide()
    {
        // Returns early when the panel is not shown, so a repeated Hide skips the list clearing.
        if (!pnl.IsShown)
            return;

        ClearScrollList();

        base.Hide();
    }

    void ClearData()
    {        
        curQualityContents.ClearUIContents();
        nextQualityContents.ClearUIContents();
        // Resets the weapon icon to the empty quality template and gives every material and scroll
        // icon item ID 0.
        UIMainMenuTemplate mainTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        weaponIcon.SetData(mainTemplate.QualityTemplate);
        curName.Text = string.Empty;
        curLevelAndQuality.Text = string.Empty;
        nextLvAndQuality.Text = string.Empty;
        nextName.Text = string.Empty;
        buckValue.Text = string.Empty;
        maxLvNotice.Text = string.Empty;
        curItem = null;
        buckValue.Text = string.Empty;
        foreach (UIElemGameIcon icon in materialIconList)
        {
            icon.SetData(0);
        }
        foreach (SpriteText txItemCount in txMaterialList)
        {
            txItemCount.Text = string.Empty;
        }
        scrollIcon.SetData(0);
        scrollCount.Text = string.Empty;
    }

    IEnumerator FillPage()
    {
        // Waits one frame before building the list.
        yield return null;
        scrollList.ClearList(false);
        scrollList.ScrollPosition = 0;

        int step = 0;

        UIElemSimpleListItem defaultItem = null;
        foreach (Weapon weapon in PlayerCache.Inst.MyPlayer.AvatarData.Weapons)
        {
            // Each weapon gets a pooled list item. Weapons rejected by SetData are skipped and do
            // not advance step.
            UIListItemContainer uiLIC = weaponListItemPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemSimpleListItem listItem = uiLIC.gameObject.GetComponent<UIElemSimpleListItem>();

            if (!listItem.SetData(weapon, weapon.Equiped, this, "OnClickEquipment", "OnClickWeaponStatus"))
                continue;
            uiLIC.ScanChildren();
            scrollList.AddItem(uiLIC);
            seletedHandler += listItem.SetSelectState;
            // The first accepted weapon becomes the selection through the same steps
            // OnClickEquipment performs on a click.
            if (defaultItem == null)
            {
                defaultItem = listItem;
                seletedHandler.Invoke(weapon.Guid);
                RefreshContents(weapon);
                btnChangeQuality.Data = listItem;
                curItem = listItem;
            }            

            // step is compared before it is incremented, so the coroutine yields after every sixth
            // listed weapon (step values 0 to 5), spreading the list building over frames.
            if(step++ > 4)
            {
                step = 0;
                yield return null;
            }
        }
    }

    void ClearScrollList()
    {
        // Stops FillPage by its string name, which in Unity matches coroutines started with the
        // same string, as Show does.
        StopCoroutine("FillPage");
        scrollList.ClearList(false);
        scrollList.ScrollPosition = 0;
    }

    private void OnClickEquipment(UIButton btn)
    {
        UIElemSimpleListItem listItem = (UIElemSimpleListItem)btn.Data;

        Weapon weapon = listItem.Weapon;

        // A list item without a weapon leaves the current selection unchanged.
        if (weapon == null)
        {
            return;
        }

        seletedHandler.Invoke(weapon.Guid);
        RefreshContents(weapon);
        btnChangeQuality.Data = listItem;
        curItem = listItem;
    }

    void OnClickMaterial(UIButton btn)
    {
        UIElemGameIcon icon = (UIElemGameIcon)btn.Data;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UITipMaterial>().ShowMaterialTip(icon.ItemID);
    }

    public void RefreshContents(Weapon weapon)
    {
        curQualityContents.ClearUIContents();
        nextQualityContents.ClearUIContents();
        // Starts true and is cleared by each unmet condition below.
        canChangeQuality = true;
        // Collects, per short material item ID, how many more are needed.
        // GetMasterialNeededCountString fills it, and it is later handed to the fill-material
        // button.
        Dictionary<int, int> comsumableDic = new Dictionary<int, int>();
        ItemDescConfig.Item weaponData = ConfigDatabase.itemDescConfig.GetItemByID(weapon.WeaponID);
        EquipmentConfig.Equipment equip = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);
        UIMainMenuTemplate mainTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        Dictionary<int, float> itemAttDict = new Dictionary<int, float>();

        curLevelAndQuality.Text = string.Format("{0} LV {1} [{2}]",
            GameDefines.GetWeaponQuailtyColorTag(ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel).QualityType),
            weapon.Level,
            GameDefines.GetNameByQualityLevel(weapon.QualityLevel));

        curName.Text = GameDefines.GetWeaponQuailtyColorTag(ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel).QualityType)
            +ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkWeaponDesc, weaponData.Name);
        weaponIcon.SetData(weapon, mainTemplate.QualityTemplate);

        CommonAlgorithm.Equipment equipment = new CommonAlgorithm.Equipment(equip.ID, weapon.Level, weapon.QualityLevel);
        // Attributes at the current level and quality are written into itemAttDict and shown
        // between the level row and the skill-slot row.
        CommonAlgorithm.CalculateEquipmentAttribute(equipment, ref itemAttDict);

        int skillSlotCount = ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel).SkillSlotCount;

        curQualityContents.SetAttributeData(
            ConfigDatabase.stringsConfig.GetString("UI", "UIDlgWeaponInfor_Wpnlv"),
            weapon.Level);

        foreach (int type in itemAttDict.Keys)
        {            
            curQualityContents.SetAttributeData(
                TypeNameContainer<AvatarAttributeType>.GetDisplayNameByType(type),
                (int)itemAttDict[type]);
        }

        curQualityContents.SetAttributeData(
            ConfigDatabase.stringsConfig.GetString("UI", "UIDlgWeaponInfor_Wpnskill_num"),
            skillSlotCount);

        // The same dictionary is reused for the next-quality attributes.
        itemAttDict.Clear();

        // Below max quality the next stage is previewed and requirements are listed. At max
        // quality the else branch blanks the preview and blocks the upgrade.
        if (weapon.QualityLevel < ConfigDatabase.equipmentConfig.MaxQualityLevel)
        {
            maxLvNotice.Text = string.Empty;

            EquipmentConfig.UpgradeQualitySetting upgradeSetting = ConfigDatabase.equipmentConfig.GetUpgradeQualitySetting(
                equip.EquipmentType,
                equip.SubType,
                equipment.qualityLevel);

            // The preview uses the level produced by GetNewEquipmentLv and the quality level one
            // above the upgrade setting's own level.
            CommonAlgorithm.Equipment nextEquipment = new CommonAlgorithm.Equipment(
                equip.ID, GetNewEquipmentLv(weapon.Level, ConfigDatabase.equipmentConfig.UpgradeQualityLevelFactor), upgradeSetting.QualityLevel + 1);
            CommonAlgorithm.CalculateEquipmentAttribute(nextEquipment, ref itemAttDict);

            int nextSkillSlotCount = ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel + 1).SkillSlotCount;            

            nextQualityContents.SetAttributeData(
                ConfigDatabase.stringsConfig.GetString("UI", "UIDlgWeaponInfor_Wpnlv"),
                weapon.Level);
            foreach (int type in itemAttDict.Keys)
            {
                nextQualityContents.SetAttributeData(
                    TypeNameContainer<AvatarAttributeType>.GetDisplayNameByType(type),
                    (int)itemAttDict[type]);
            }
            nextQualityContents.SetAttributeData(
                ConfigDatabase.stringsConfig.GetString("UI", "UIDlgWeaponInfor_Wpnskill_num"),
                nextSkillSlotCount);

            nextLvAndQuality.Text = string.Format("{0} LV {1} [{2}]",
            GameDefines.GetWeaponQuailtyColorTag(ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(nextEquipment.qualityLevel).QualityType),
            nextEquipment.level,
            GameDefines.GetNameByQualityLevel(nextEquipment.qualityLevel));

            nextName.Text = GameDefines.GetWeaponQuailtyColorTag(ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(nextEquipment.qualityLevel).QualityType)
                 + ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkWeaponDesc, weaponData.Name);

            // totalMaterialCount sums needed counts of non-scroll items only, so the scroll
            // requirement shown in scrollIcon never enters the coin price.
            int totalMaterialCount = 0;
            isNeedEquipmentBook = false;
            foreach (UIElemGameIcon icon in materialIconList)
            {
                icon.Hide(true);
            }
            // k is the next free material slot and each non-scroll item requirement takes one.
            // materialIconList and txMaterialList therefore need at least as many entries as such
            // requirements. Requirements of other types are skipped here.
            int k = 0;
            for (int i = 0; i < upgradeSetting.GetRequirementCount(); i++)
            {
                EquipmentConfig.UpgradeQualitySetting.Requirement requirement = upgradeSetting.GetRequirement(i);
                if (requirement.Type == EquipmentConfig.UpgradeQualitySetting.Requirement._Type.Item)
                {
                    ItemConfig.Item materialItem = ConfigDatabase.itemConfig.GetItemByID(requirement.Value);
                    if (materialItem.Type == (int)Consumable.ConsumableType.WeaponUnlock)
                    {
                        scrollIcon.SetData(requirement.Value);
                        Consumable consumable = PlayerCache.Inst.MyPlayer.AvatarData.GetConsumableByID(requirement.Value);
                        scrollCount.Text = GetMasterialNeededCountString(consumable, requirement, null);
                        // A missing or short scroll blocks the upgrade and marks that buying
                        // materials will not help.
                        if (consumable == null || consumable.Amount < requirement.Count)
                        {
                            canChangeQuality = false;
                            isNeedEquipmentBook = true;
                        }
                    }
                    else
                    {
                        materialIconList[k].Hide(false);
                        materialIconList[k].SetData(requirement.Value);
                        Consumable consumable = PlayerCache.Inst.MyPlayer.AvatarData.GetConsumableByID(requirement.Value);
                        txMaterialList[k].Text = GetMasterialNeededCountString(consumable, requirement, comsumableDic);
                        k++;
                        totalMaterialCount += requirement.Count; 
                    }
                }
            }
            // Any entry in the shortfall dictionary means at least one material is short.
            if (comsumableDic.Count != 0)
            {
                canChangeQuality = false;
            }

            int totalAvailableMaterial = 0;
            foreach (int count in comsumableDic.Values)
            {
                totalAvailableMaterial += count;
            }
            
            // totalAvailableMaterial holds the summed shortfall, so the price scales with the
            // missing share. Example: need 5 of A and 3 of B, own 3 and 3, shortfall 2 of 8 gives
            // ratio 0.25, so a FillRequirementCost of 1000 costs 250 coins. Casting to int drops
            // any fraction, and with no item requirements the ratio is 0.
            float costRatio = totalMaterialCount == 0 ? 0f : (float)totalAvailableMaterial / (float)totalMaterialCount;
            immediateCostCoin = (int)(ConfigDatabase.equipmentConfig.GetUpgradeQualitySetting(
                        equip.EquipmentType,
                        equip.SubType,
                        weapon.QualityLevel).FillRequirementCost * costRatio);
            buckValue.Text = immediateCostCoin.ToString();
        }
        else
        {
            // At max quality no upgrade is possible, so the material, scroll, next-stage and price
            // fields are blanked.
            canChangeQuality = false;
            for(int i = 0; i< materialIconList.Count;i++)
            {
                materialIconList[i].SetData(0);
                txMaterialList[i].Text = string.Empty;
            }
            scrollCount.Text = string.Empty;
            scrollIcon.SetData(0);
            nextName.Text = string.Empty;
            nextLvAndQuality.Text = string.Empty;
            buckValue.Text = string.Empty;
        }
        // The shortfall dictionary travels on the button so OnClickFillMaterial can add exactly
        // those amounts.
        btnFillMaterial.Data = comsumableDic;
        int enableVipLevel = ConfigDatabase.equipmentConfig.BuyMaterialVIPLevel;
        // The buy-materials button shows only below max quality and at or above the configured VIP
        // level.
        if (weapon.QualityLevel < ConfigDatabase.equipmentConfig.MaxQualityLevel
            && PlayerCache.Inst.MyPlayer.AvatarData.Vip >= enableVipLevel)
        {
            btnFillMaterial.gameObject.SetActiveRecursively(true);
        }
        else
        {
            btnFillMaterial.gameObject.SetActiveRecursively(false);
        }
        btnChangeQuality.controlIsEnabled = canChangeQuality;
    }

    int GetNewEquipmentLv(int originLevel, int reduceLevel)
    {
        // Adds the configured factor to the level and clamps the result to at least 1. Example:
        // level 10 with factor -5 gives 5, and level 3 with factor -5 gives -2, clamped to 1.
        int newLv = 1;
        if (originLevel + reduceLevel > 0)
        {
            newLv = originLevel + reduceLevel;
        }
        return newLv > 1 ? newLv : 1;
    }

    string GetMasterialNeededCountString(Consumable consumable, EquipmentConfig.UpgradeQualitySetting.Requirement requirement, Dictionary<int, int> consumableDic)
    {
        string textString = string.Empty;
        int avaliableCount = consumable == null ? 0 : consumable.Amount;
        int needCount = requirement.Count;
        // Owned/needed text is tinted green when enough is owned and orange otherwise.
        string notEnoughCountColor = UIUtility.GetTextColorTag(new Color(255f / 255f, 120f / 255f, 0f / 255f, 255f / 255f));
        string enoughCountColor = UIUtility.GetTextColorTag(new Color(41f / 255f, 255f / 255f, 0f / 255f, 255f / 255f));
        if (avaliableCount >= needCount)
        {
            textString = string.Format("{2}{0}/{1}", avaliableCount, needCount, enoughCountColor);
        }
        else
        {
            textString = string.Format("{2}{0}/{1}", avaliableCount, needCount, notEnoughCountColor);
            // Only shortfalls are recorded, as needed minus owned, and the scroll passes null so
            // it is never recorded. Item IDs must be distinct within one refresh, since
            // Dictionary.Add throws on a repeated key.
            if (consumableDic != null)
            {
                consumableDic.Add(requirement.Value, needCount - avaliableCount);
            }
        }
        return textString;
    }

    void OnClickWeaponStatus(UIButton btn)
    {
        // Opens the equipment info dialog for the clicked item's weapon.
        UIElemWeaponListItem listItem = (UIElemWeaponListItem)btn.Data;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog(listItem.Weapon, false);
    }

    void OnClickFillMaterial(UIButton btn)
    {
        // A missing scroll cannot be bought, so only a tip is shown and no coins are spent.
        if (isNeedEquipmentBook)
        {
            maxLvNotice.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIPnlWpnRefining_Tip");
            return;
        }
        Dictionary<int, int> consumableDic = btn.Data as Dictionary<int, int>;
        EquipmentConfig.Equipment equip = ConfigDatabase.equipmentConfig.GetEquipmentByID(curItem.Weapon.WeaponID);
        // Stops when the coin deduction for immediateCostCoin does not succeed, leaving materials
        // and the weapon unchanged.
        if (!GameMain.Inst.GetSysModule<SysUIEnv>().DeductMoneyCostAndTryToShowDialog(
                        ClientServerCommon._CurrencyType.Coin,
                        immediateCostCoin))
        {
            return;
        }
        List<DeltaValue> totalFillList = new List<DeltaValue>();
        // The shortfall is added to the local player cache and collected as deltas for the server
        // request.
        foreach (KeyValuePair<int, int> pair in consumableDic)
        {
            PlayerCache.AddConsumbleToPlayer(PlayerCache.Inst.MyPlayer, pair.Key, pair.Value);
            totalFillList.Add(new DeltaValue(pair.Key, pair.Value));
        }
        // Refreshing recomputes the panel from the now-filled stock before the upgrade runs.
        RefreshContents(curItem.Weapon);
        RequestMgr.Inst.Request(new FillUpgradeEquipmentQualityMaterialRequest(curItem.Weapon.Guid, totalFillList));
        // The upgrade follows directly, so the fill request is sent before the upgrade request.
        OnClickChangeQuality(null);
    }

    void OnClickChangeQuality(UIButton btn)
    {
        Debug.Log("OnClickChangeQuality");
        UIElemSimpleListItem listItem = curItem;

        Weapon weapon = listItem.Weapon;

        EquipmentConfig.Equipment equip = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);

        CommonAlgorithm.Equipment equipment = new CommonAlgorithm.Equipment(equip.ID, weapon.Level, weapon.QualityLevel);

        EquipmentConfig.UpgradeQualitySetting upgradeSetting = ConfigDatabase.equipmentConfig.GetUpgradeQualitySetting(
            equip.EquipmentType,
            equip.SubType,
            equipment.qualityLevel);
        
        // Every requirement, whatever its type, is looked up as a consumable by its Value, and its
        // Count is subtracted in order. A missing or short item returns before the weapon is
        // changed.
        for (int i = 0; i < upgradeSetting.GetRequirementCount(); i++)
        {
            EquipmentConfig.UpgradeQualitySetting.Requirement requirement = upgradeSetting.GetRequirement(i);
            int consumableIndex = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(requirement.Value);
            if (consumableIndex == -1)
            {
                return;
            }
            Consumable consumable = PlayerCache.Inst.MyPlayer.AvatarData.Consumables[consumableIndex];

            if (consumable.Amount < requirement.Count)
            {
                return;
            }

            consumable.Amount -= requirement.Count;
        }

        // Applies the same level rule and quality step that RefreshContents previewed. It then
        // recomputes avatar attributes and refreshes the panel and the list item before the server
        // request.
        weapon.Level = GetNewEquipmentLv(weapon.Level, ConfigDatabase.equipmentConfig.UpgradeQualityLevelFactor);
        weapon.QualityLevel++;

        PlayerCache.CalculateAttributes(PlayerCache.Inst.MyPlayer.AvatarData);
        RefreshContents(weapon);
        listItem.RefreshBaseData();

        RequestMgr.Inst.Request(new UpgradeEquipmentQualityRequest(weapon.Guid));
    }
}
