/*
 * Runs the weapon inheritance panel: the player picks a source weapon and a target weapon from a
 * pooled scroll list, compares their computed stats side by side, and pays gold so the target
 * takes the source's level and quality while the source is removed from the weapon list. Show
 * gates the panel on the player's level, then resets both slots and starts FillPage, which fills
 * the list a few items per frame. ClearScrollList stops that coroutine before the list is rebuilt
 * or torn down. Each added list item subscribes to seletedHandler, so one call updates the
 * highlight across the whole list.
 */
using WeldaNix;
using WeldaNix.ClientClass;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;

public class UIPnlWpnInherit : UIModule
{
    /// <summary>
    /// Holds the unlock requirement while the player is below the unlock level, and is emptied once
    /// the panel unlocks.
    /// </summary>
    public SpriteText lockText;

    /// <summary>
    /// Root of the interactive content; Show deactivates it recursively while the feature is
    /// locked.
    /// </summary>
    public GameObject uiRoot;
    // 武器器库
    public GameObjectPool weaponListItemPool;

    public UIScrollList scrollList;

    // 更新已选中物品的委托
    public delegate void SelectEquipmentHandler(Guid ID);
    /// <summary>
    /// Multicast delegate: every list item added by FillPage or RefreshWeaponList appends its
    /// SetSelectState, so invoking it with a weapon Guid lets each item update its own highlight.
    /// </summary>
    private SelectEquipmentHandler seletedHandler;

    /// <summary>
    /// Stat rows for the source weapon, whose level and quality are handed over.
    /// </summary>
    public EquipmentContents oldEquipmentContents;
    /// <summary>
    /// Stat rows for the target weapon that receives them.
    /// </summary>
    public EquipmentContents newEquipmentContents;

    // 继承的武器
    public UIElemWeaponIcon oldWeaponIcon;

    // 被继承的武器
    public UIElemWeaponIcon newWeaponIcon;

    // 继承按钮
    public UIButton btnInherit;

    // 提示文字
    public SpriteText noticeText;

    // 费用文字
    public SpriteText costValue;

    /// <summary>
    /// Stops the list-filling coroutine and empties the list before base disposal.
    /// </summary>
    public override void Dispose()
    {
        ClearScrollList();
        base.Dispose();
    }

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        // Wires each slot icon's click to the handler of that name on this module; clicking a slot
        // empties it.
        oldWeaponIcon.Initialize(this, "OnClickOldWeaponButton");
        newWeaponIcon.Initialize(this, "OnClickNewWeaponButton");

        return true;
    }

    #region 点击武器操作
    /// <summary>
    /// Empties the source slot: the icon goes back to the blank quality template with no weapon,
    /// its stats are cleared and inherit is disabled, since both slots are needed.
    /// </summary>
    public void OnClickOldWeaponButton(UIButton button)
    {
        UIMainMenuTemplate mainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        oldWeaponIcon.SetData(mainMenu.QualityTemplate);
        oldWeaponIcon.Equipment = null;
        btnInherit.controlIsEnabled = false;
        oldEquipmentContents.ClearUIContents();

        noticeText.Hide(true);
    }

    /// <summary>
    /// Same as OnClickOldWeaponButton, for the target slot.
    /// </summary>
    public void OnClickNewWeaponButton(UIButton button)
    {
        UIMainMenuTemplate mainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        newWeaponIcon.SetData(mainMenu.QualityTemplate);
        newWeaponIcon.Equipment = null;
        btnInherit.controlIsEnabled = false;
        newEquipmentContents.ClearUIContents();

        noticeText.Hide(true);
    }

    #endregion

    public override bool Show()
    {
        if (!base.Show())
            return false;

        // 任务解锁
        int unlockLevel = ConfigDatabase.questConfig.GetCameContentSettingByType(ClientServerCommon.QuestConfig.GameContentSetting._Type.WeaponInhert).UnlockLevel;
        // Example: unlock level 20 and player level 15 hides uiRoot and formats 20 into the lock
        // text; Show still returns true, so the panel opens in its locked state.
        if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level < unlockLevel)
        {
            uiRoot.SetActiveRecursively(false);
            lockText.Text = string.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIPnlWpnFusion_Lock"), unlockLevel);
            return true;
        }

        // Past the gate the content is reactivated and the lock text emptied, since an earlier
        // Show may have left it locked.
        uiRoot.SetActiveRecursively(true);
        lockText.Text = string.Empty;

        // 排序
        PlayerCache.Inst.SortPlayerWeapons();

        // 重置
        ClearScrollList();

        // 清除已有的数据
        ClearData();

        // 刷新界面
        StartCoroutine("FillPage");

        // 继承不能用
        btnInherit.controlIsEnabled = false;

        // Any warning left from an earlier inherit attempt is hidden on every open.
        noticeText.Hide(true);

        return true;
    }

    /// <summary>
    /// Empties both stat panels and resets both slot icons to the blank template with no weapon, so
    /// OnClickEquipment starts again from the source slot.
    /// </summary>
    private void ClearData()
    {
        oldEquipmentContents.ClearUIContents();
        newEquipmentContents.ClearUIContents();

        // 数据复位
        UIMainMenuTemplate mainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        oldWeaponIcon.SetData(mainMenu.QualityTemplate);
        oldWeaponIcon.Equipment = null;

        newWeaponIcon.SetData(mainMenu.QualityTemplate);
        newWeaponIcon.Equipment = null;
    }

    public override void Hide()
    {
        // Returns early when the panel is not shown, so a repeated Hide neither clears data nor
        // calls base.Hide again.
        if (!pnl.IsShown) return;

        ClearData();
        ClearScrollList();

        base.Hide();
    }

    /// <summary>
    /// Synchronous rebuild used after an inherit: unlike FillPage it adds every weapon in one
    /// frame, and it first stops any running FillPage through ClearScrollList.
    /// </summary>
    private void RefreshWeaponList()
    {
        // 清理现有武器器库物品对象
        ClearScrollList();

        // 填充武器器库物品
        foreach (WeldaNix.ClientClass.Weapon weapon in PlayerCache.Inst.MyPlayer.AvatarData.Weapons)
        {
            // SetData gets the weapon, its equipped flag and the names of this module's click
            // handlers; a false return skips the weapon.
            UIListItemContainer itemCont = weaponListItemPool.AllocateItem().GetComponent<UIListItemContainer>();
            UIElemSimpleListItem itemControl = itemCont.gameObject.GetComponent<UIElemSimpleListItem>();

            // 禁用装备武器
            if (!itemControl.SetData(weapon, weapon.Equiped, this, "OnClickEquipment", "OnClickWeaponStatus"))
                continue;

            itemCont.ScanChildren();
            scrollList.AddItem(itemCont);

            // Subscribing only after AddItem means rejected weapons never receive selection
            // updates.
            seletedHandler += itemControl.SetSelectState;
        }
    }

    /// <summary>
    /// Fills the list in batches; the first yield defers all work one frame after Show.
    /// </summary>
    private IEnumerator FillPage()
    {
        yield return null;

        int step = 0;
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
            }

            // step is compared before it increments, so checks at 0 through 4 pass and at 5 it
            // yields and resets: one pause after every sixth added weapon. Weapons skipped by
            // continue do not advance step.
            if (step++ > 4)
            {
                step = 0;
                yield return null;
            }
        }
    }

    /// <summary>
    /// Places the clicked weapon into a slot. A weapon already in either slot is ignored.
    /// </summary>
    private void OnClickEquipment(UIButton btn)
    {
        UIElemSimpleListItem listItem = (UIElemSimpleListItem)btn.Data;
        WeldaNix.ClientClass.Weapon weapon = listItem.Weapon;
        if (weapon == null)
            return;

        if (weapon == oldWeaponIcon.Equipment || weapon == newWeaponIcon.Equipment)
            return;

        // 选中UI
        seletedHandler(weapon.Guid);

        // Both slots empty, or only the target filled, sends the weapon to RefreshOldContents;
        // source filled, with or without a target, sends it to RefreshNewContents, replacing any
        // target shown. Inherit is then enabled only if both icons hold a weapon.
        if (oldWeaponIcon.Equipment == null && newWeaponIcon.Equipment == null)
            RefreshOldContents(weapon);
        else if (oldWeaponIcon.Equipment != null && newWeaponIcon.Equipment != null)
            RefreshNewContents(weapon);
        else if (oldWeaponIcon.Equipment != null && newWeaponIcon.Equipment == null)
            RefreshNewContents(weapon);
        else if (oldWeaponIcon.Equipment == null && newWeaponIcon.Equipment != null)
            RefreshOldContents(weapon);

        //  是否继承按钮
        if (oldWeaponIcon.Equipment != null && newWeaponIcon.Equipment != null)
            btnInherit.controlIsEnabled = true;
        else
            btnInherit.controlIsEnabled = false;
    }

    /// <summary>
    /// Opens the equipment info dialog for the weapon behind the tapped list item.
    /// </summary>
    private void OnClickWeaponStatus(UIButton btn)
    {
        UIElemWeaponListItem listItem = (UIElemWeaponListItem)btn.Data;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog(listItem.Weapon, false);
    }

    /// <summary>
    /// StopCoroutine by name only stops coroutines that were started by name, which is why Show
    /// starts FillPage with a string; the list is then cleared and scrolled back to the top.
    /// </summary>
    private void ClearScrollList()
    {
        StopCoroutine("FillPage");
        scrollList.ClearList(false);
        scrollList.ScrollPosition = 0f;
    }

    /// <summary>
    /// Checks in order: same equipment type, source level strictly above target level, source not
    /// equipped; each failure shows its own tip and stops. After that gold is deducted, the request
    /// is issued and the local cache is updated right away.
    /// </summary>
    private void OnClickInherit(UIButton btn)
    {
        if (oldWeaponIcon.Equipment == null || (UnityEngine.Object)newWeaponIcon == null)
            return;

        ClientServerCommon.EquipmentConfig.Equipment oldEquipment = ConfigDatabase.equipmentConfig.GetEquipmentByID(oldWeaponIcon.Equipment.WeaponID);
        ClientServerCommon.EquipmentConfig.Equipment newEquipment = ConfigDatabase.equipmentConfig.GetEquipmentByID(newWeaponIcon.Equipment.WeaponID);

        // 判断 类型不一致
        if (oldEquipment.EquipmentType != newEquipment.EquipmentType)
        {
            noticeText.Hide(false);
            noticeText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIPnlWpnInherit_Tip2");
            return;
        }

        // 判断 等级是否更高
        if (oldWeaponIcon.Equipment.Level <= newWeaponIcon.Equipment.Level)
        {
            // Example: source level 30 and target level 30 fails here, since equal levels are
            // rejected; source 31 passes.
            noticeText.Hide(false);
            noticeText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIPnlWpnInherit_Tip1");
            return;
        }

        // 继承装备被装备,不可继承
        if (oldWeaponIcon.Equipment.Equiped)
        {
            noticeText.Hide(false);
            noticeText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIPnlWpnInherit_Tip3");
            return;
        }

        // 计算费用
        int cost = ConfigDatabase.equipmentConfig.GetEquipmentInheritCost(oldEquipment.EquipmentType, oldWeaponIcon.Equipment.Level, oldWeaponIcon.Equipment.QualityLevel);

        // 判断金钱
        if (!GameMain.Inst.GetSysModule<SysUIEnv>().DeductMoneyCostAndTryToShowDialog(_CurrencyType.Gold, cost))
        {
            // A false return stops the inherit before any request or local change.
            return;
        }

        // Arguments are the target Guid first, then the source Guid.
        RequestMgr.Inst.Request(new InheritEquipmentRequest (newWeaponIcon.Equipment.Guid, oldWeaponIcon.Equipment.Guid));

        // 刷新属性，因本地禁用过旧武器，因此更新属性之前将新武器赋值。
        newWeaponIcon.Equipment.Level = oldWeaponIcon.Equipment.Level;
        // Quality is copied along with level, so the target ends up with both values of the
        // source.
        newWeaponIcon.Equipment.QualityLevel = oldWeaponIcon.Equipment.QualityLevel;

        // Removal follows the recalculation, and the list is then rebuilt so the removed source no
        // longer appears.
        PlayerCache.CalculateAttributes(PlayerCache.Inst.MyPlayer.AvatarData);
        // 最后移除旧武器
        PlayerCache.Inst.MyPlayer.AvatarData.Weapons.Remove(oldWeaponIcon.Equipment);

        // 刷新界面
        RefreshWeaponList();

        // The target is captured first because ClearData nulls both icons' Equipment; it is then
        // shown again in the target slot with its new level and quality, while the source slot
        // stays empty.
        WeldaNix.ClientClass.Weapon weapon = newWeaponIcon.Equipment;

        // 清除已有的数据
        ClearData();

        // 刷新界面
        RefreshNewContents(weapon);
    }

    /// <summary>
    /// Fills the source slot: sets the icon, computes the weapon's attributes at its level and
    /// quality with the shared algorithm, then writes a level row followed by one row per
    /// attribute.
    /// </summary>
    public void RefreshOldContents(WeldaNix.ClientClass.Weapon weapon)
    {
        oldEquipmentContents.ClearUIContents();

        ClientServerCommon.EquipmentConfig.Equipment equipment = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);

        UIMainMenuTemplate mainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        Dictionary<int, float> attrDictionary = new Dictionary<int, float>();

        // 初始化武器基础数据
        oldWeaponIcon.SetData(weapon, mainMenu.QualityTemplate);

        // 计算武器基础属性
        var calEquipment = new ClientServerCommon.CommonAlgorithm.Equipment(equipment.ID, weapon.Level, weapon.QualityLevel);
        ClientServerCommon.CommonAlgorithm.CalculateEquipmentAttribute(calEquipment, ref attrDictionary);

        // 武器名称 , 等级
        oldEquipmentContents.SetAttributeData(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgWeaponInfor_Wpnlv"), weapon.Level);

        // Values are truncated to int for display, e.g. 12.8 shows as 12; rows past the fifth are
        // dropped by SetAttributeData.
        foreach (var key in attrDictionary.Keys)
        {
            // 武器所有属性
            oldEquipmentContents.SetAttributeData(ClientServerCommon.TypeNameContainer<ClientServerCommon.AvatarAttributeType>.GetDisplayNameByType(key), (int)attrDictionary[key]);
        }

        // 继承金币消耗
        ClientServerCommon.EquipmentConfig.Equipment upgradeEquipment = ConfigDatabase.equipmentConfig.GetEquipmentByID(oldWeaponIcon.Equipment.WeaponID);
        // The cost reads oldWeaponIcon.Equipment rather than the parameter, and uses the same
        // lookup that OnClickInherit deducts.
        int cost = ConfigDatabase.equipmentConfig.GetEquipmentInheritCost(upgradeEquipment.EquipmentType, oldWeaponIcon.Equipment.Level, oldWeaponIcon.Equipment.QualityLevel);

        costValue.Text = GameDefines.GetGoldString(cost);
    }

    /// <summary>
    /// Same layout for the target slot, without a cost line since the price depends only on the
    /// source.
    /// </summary>
    public void RefreshNewContents(WeldaNix.ClientClass.Weapon weapon)
    {
        newEquipmentContents.ClearUIContents();

        // 武器基础数据
        ClientServerCommon.ItemDescConfig.Item itemDesc = ConfigDatabase.itemDescConfig.GetItemByID(weapon.WeaponID);
        ClientServerCommon.EquipmentConfig.Equipment equipment = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);

        UIMainMenuTemplate mainMenu = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        Dictionary<int, float> attrDictionary = new Dictionary<int, float>();

        // 初始化武器基础数据
        newWeaponIcon.SetData(weapon, mainMenu.QualityTemplate);

        // 计算武器基础属性
        var calEquipment = new ClientServerCommon.CommonAlgorithm.Equipment(equipment.ID, weapon.Level, weapon.QualityLevel);
        ClientServerCommon.CommonAlgorithm.CalculateEquipmentAttribute(calEquipment, ref attrDictionary);

        newEquipmentContents.SetAttributeData(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgWeaponInfor_Wpnlv"), weapon.Level);

        foreach (var key in attrDictionary.Keys)
        {
            // 武器所有属性
            newEquipmentContents.SetAttributeData(ClientServerCommon.TypeNameContainer<ClientServerCommon.AvatarAttributeType>.GetDisplayNameByType(key), (int)attrDictionary[key]);
        }
    }

    [Serializable]
    public class EquipmentContents
    {
        // 属性名称
        public List <SpriteText> attributeList;
        // 属性值
        public List<SpriteText> attributeValueList;

        /// <summary>
        /// Index of the next free row; reset by ClearUIContents.
        /// </summary>
        private int count = 0;

        public void SetAttributeData(string attributeName, int value)
        {
            // Rows beyond the fifth are ignored, so both lists need at least five entries; with
            // the level row first, at most four attributes appear.
            if (count >= 5)  // MAX 就是上面list最大值
                return;

            attributeList[count].Text = attributeName;
            attributeValueList[count].Text = value.ToString();

            count++;
        }

        /// <summary>
        /// Blanks every row in both lists, whatever their length, and rewinds count to the first
        /// row.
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
