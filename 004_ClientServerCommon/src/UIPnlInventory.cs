/*
 * Runs the inventory panel and holds the static item-use logic that other UI also calls. UseItem
 * looks up the player's consumable and its item config, then handles the item by type. Only for
 * types it applies on the spot does it lower the count, fire a use-item quest event and send a use
 * request. Types that need confirmation hand the consumable to a dialog callback, which finishes
 * the work later. The panel fills its scroll list in a coroutine, for one of three pages, using
 * pooled rows. It keeps consumableItemList so the sell and gift-bag callbacks can refresh rows,
 * and every refill stops the running fill first.
 */
using UnityEngine;
using WeldaNix;
using ClientClass = WeldaNix.ClientClass;
using System.Collections;
using System.Collections.Generic;

public class UIPnlInventory : UIModule
{
    /// <summary>
    /// The page order must match the order of tabBtnList, because Initialize tags tab i with page i
    /// and FillPage selects tabBtnList[(int)page]. Count is not a page that FillPage handles.
    /// </summary>
    public enum _Page
    {
        Equipment = 0,
        Item,
        Other,
        Count
    }

    public delegate void ChangeEquipmentHandler();
    public delegate void SelectCalback(ClientClass.Weapon weapon, object data);

    /// <summary>
    /// Returns true only when the item takes effect at once: battle points, quest points, chat
    /// times, or a buff with no conflict. A false return covers a missing entry, empty stock,
    /// missing config, a full meter, a duplicate buff, and every type that only shows a dialog or
    /// defers to a callback. The target argument is not read here.
    /// </summary>
    public static bool UseItem(int itemID, object target)
    {
        // A result of -1 means the player has no entry for this item ID.
        int idx = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(itemID);
        if (idx == -1)
        {
            return false;
        }

        ClientClass.Consumable consumable = PlayerCache.Inst.MyPlayer.AvatarData.Consumables[idx];

        // An entry can stay in the list with zero stock, so this check stops the player from using
        // an item the list still holds.
        if (consumable.Amount == 0)
        {
            return false;
        }

        ClientServerCommon.ItemConfig.Item itemCfg = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(consumable.ConsumableID);
        if (itemCfg == null)
        {
            return false;
        }

        bool bUsed = false;

        switch (itemCfg.Type)
        {
            case ClientServerCommon.ItemConfig.Item._Type.AddBattlePoint:
                {
                    ClientClass.AvatarData data = PlayerCache.Inst.MyPlayer.AvatarData;
                    ClientServerCommon.LevelConfig.LevelData levelCommonData = ClientServerCommon.ConfigDatabase.levelConfig.GetLevelData(data.AvatarAttrib.Level);
                    // Only an exact match with the level cap blocks use; otherwise itemCfg.Value
                    // is added through the top menu panel.
                    if (data.BattlePoint == levelCommonData.MaxBattlePoint)
                    {
                        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkUI, "Response_Error_Title"), ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlInventory", "UIPnlInventory_battlepoint_full"));
                        return false;
                    }
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuTop>().AddBattlePoint(itemCfg.Value);
                    bUsed = true;
                    break;
                }
            case ClientServerCommon.ItemConfig.Item._Type.AddQuestPoint:
                {
                    ClientClass.AvatarData data = PlayerCache.Inst.MyPlayer.AvatarData;
                    ClientServerCommon.LevelConfig.LevelData levelCommonData = ClientServerCommon.ConfigDatabase.levelConfig.GetLevelData(data.AvatarAttrib.Level);
                    // Same exact-cap check as for battle points, but against MaxQuestPoint.
                    if (data.QuestPoint == levelCommonData.MaxQuestPoint)
                    {
                        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkUI, "Response_Error_Title"), ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlInventory", "UIPnlInventory_taskpoint_full"));
                        return false;
                    }
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuTop>().AddQuestPoint(itemCfg.Value);
                    bUsed = true;
                    break;
                }
            case ClientServerCommon.ItemConfig.Item._Type.AddChatTimes:
                {
                    // Chat times are kept only in PlayerCache, and no cap is checked.
                    PlayerCache.Inst.SelfWorldChatTimes += itemCfg.Value;
                    bUsed = true;
                    break;
                }
            case ClientServerCommon.ItemConfig.Item._Type.AddBuff:
                {
                    // A buff with the same ID that is still active is refused; the break leaves
                    // bUsed false, so nothing is consumed.
                    if (PlayerCache.Inst.MyPlayer.AvatarData.HasValidAvatarState(itemCfg.Value))
                    {
                        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlInventory", "UIPnlInventory_HasSameBuff"));
                        break;
                    }
                    else
                    {
                        ClientServerCommon.Buff buff = ClientServerCommon.ConfigDatabase.actionConfig.GetBuffByID(itemCfg.Value);
                        Debug.Log(buff.ID.ToString("X"));
                        // A conflicting active buff shows a confirmation dialog and nothing is
                        // applied here; the OK callback uses the item instead.
                        List<int> mutexbuff = buff.GetAllMutexBuffsList();
                        for (int i = 0; i < mutexbuff.Count; i++)
                        {
                            if (PlayerCache.Inst.MyPlayer.AvatarData.HasValidAvatarState(mutexbuff[i]))
                            {
                                UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
                                data.message = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlInventory", "UIPnlInventory_HasMutexBuff");
                                data.OKText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgSlaveInfor", "UIDlgSlaveInfor_Yes");
                                data.button2Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIDlgSlaveInfor", "UIDlgSlaveInfor_No");
                                data.OKCallback = OnConfirmUseMutexAddBuffItem;
                                data.OKCallbackData = consumable;
                                data.swClsBtn = false;
                                data.useButton2 = true;
                                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
                                return false;
                            }
                        }
                        {
                            ClientClass.AvatarState state = null;
                            // Using a buff the player already holds resets its remaining effect to
                            // the item's duration rather than adding to it. A new state takes its
                            // duration type and time from the consumable.
                            if (PlayerCache.Inst.MyPlayer.AvatarData.HasAvatarState(itemCfg.Value))
                            {
                                state = PlayerCache.Inst.MyPlayer.AvatarData.GetAvatarState(itemCfg.Value);
                                state.RemainingEffect = consumable.DurationTime;
                            }
                            else
                            {
                                state = new ClientClass.AvatarState();
                                state.StateID = itemCfg.Value;
                                state.StateType = consumable.DurationType;
                                state.RemainingEffect = consumable.DurationTime;
                                PlayerCache.Inst.MyPlayer.AvatarData.AvatarStates.Add(state);
                            }

                            bUsed = true;
                            break;
                        }
                    }
                }
            // Battle items, and quest items further down, only show a hint dialog and are not
            // consumed here.
            case ClientServerCommon.ItemConfig.Item._Type.BattleItem:
                {
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlInventory", "UIPnlInventory_UsePotions_click"));
                }
                break;
            // The gift-bag dialog opens gift bags, so UseItem returns false here. The dialog's
            // OKCallback later refreshes the panel through OnUseConsumableCb.
            case ClientServerCommon.ItemConfig.Item._Type.GiftBag:
                {
                    UIDlgOpenBagGift.ShowData data = new UIDlgOpenBagGift.ShowData();
                    data.itemType = ClientServerCommon.ItemConfig.Item._Type.GiftBag;
                    data.OKCallback = OnUseConsumableCb;
                    data.consumable = consumable;
                    data.useLv = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(consumable.ConsumableID).UseMinLevel;
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgOpenBagGift>().ShowGiftBagDialog(data);
                }
                break;
            case ClientServerCommon.ItemConfig.Item._Type.MallGiftPackage7Days:
            case ClientServerCommon.ItemConfig.Item._Type.MallGiftPackage30Days:
                {
                    UIDlgMessage.ShowData data = new UIDlgMessage.ShowData();
                    data.title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIWeaponList", "UIDlgWeaponList_MessageBox_Title");
                    data.useSellStype = true;
                    data.costCurrentType = ClientServerCommon._CurrencyType.Gold;
                    // The price covers the whole stack: SellPrice 20 with Amount 3 shows a cost of
                    // 60.
                    data.cost = (int)(itemCfg.SellPrice * (int)consumable.Amount);
                    data.OKCallback = OnSellConsumableConfirmed;
                    data.OKCallbackData = (object)consumable;
                    data.OKText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlMagicMirror, "UIMagicMirrorLeft_Text_ChangeLimitFacade_OK");
                    data.useButton2 = true;
                    data.button2Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlMagicMirror, "UIMagicMirrorLeft_Text_ChangeLimitFacade_Cancel");
                    data.sellFacadeText = string.Empty;
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(data);
                }
                break;
            case ClientServerCommon.ItemConfig.Item._Type.QuestItem:
                {
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlInventory", "UIPnlInventory_questItem_click"));
                }
                break;
            default:
                {
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlInventory", "UIPnlInventory_defaultItem_click"));
                }
                break;
        }
        if (!bUsed)
        {
            return false;
        }
        // Local stock drops before the request is sent, so rows refreshed after this call show the
        // new count at once.
        consumable.Amount--;
        // Quest progress for this item ID is counted on the client only when an item is actually
        // consumed.
        ClientServerCommon.QuestSystem.QuestEvent evt = new ClientServerCommon.QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, ClientServerCommon.QuestConfig._QuestFinishType.UseItem);
        evt.AddParam(ClientServerCommon.QuestConfig._ConditionType.UseItemID, consumable.ConsumableID);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(evt);

        RequestMgr.Inst.Request(new UseConsumableRequest(itemID));

        return true;
    }

    /// <summary>
    /// Runs when the player confirms selling a mall gift package. The whole stack is sold at once,
    /// the money is credited locally and the server is told by consumable ID.
    /// </summary>
    static private void OnSellConsumableConfirmed(object data)
    {
        ClientClass.Consumable consumable = data as ClientClass.Consumable;
        ClientServerCommon.ItemConfig.Item itemCfg = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(consumable.ConsumableID);
        if (itemCfg == null)
        {
            return;
        }

        // The total must be taken before Amount is zeroed. For example, SellPrice 20 × Amount 3
        // gives 60, but taken afterwards it would give 0.
        int nConsumableSellGameMoney = itemCfg.SellPrice * consumable.Amount;
        consumable.Amount = 0;

        // The row is found only while the panel keeps it in consumableItemList; after Hide that
        // list is empty, so no row is refreshed.
        UIElemConsumableListItem uiConsumableElement = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlInventory>().GetConsumableItemByID(consumable.ConsumableID);
        if (uiConsumableElement != null)
        {
            uiConsumableElement.RefreshCount();
        }

        RequestMgr.Inst.Request(new SellConsumableRequest(consumable.ConsumableID));

        PlayerCache.Inst.MyPlayer.GameMoney += nConsumableSellGameMoney;
    }

    /// <summary>
    /// Refills the panel only when it is loaded and shown, so a gift bag opened elsewhere does not
    /// force the panel to load. Always returns true.
    /// </summary>
    static bool OnUseConsumableCb(object callbackData)
    {
        SysUIEnv env = GameMain.Inst.GetSysModule<SysUIEnv>();
        if (env.IsUIModuleLoaded(typeof(UIPnlInventory)) && env.GetUIModule<UIPnlInventory>().IsShown)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlInventory>().RefreshConsumableData();
        }

        return true;
    }

    /// <summary>
    /// Finishes a buff item the player chose to use despite a conflicting active buff. It lowers
    /// the stock, fires the same quest event as UseItem and sends the use request by consumable ID.
    /// </summary>
    static void OnConfirmUseMutexAddBuffItem(object data)
    {
        ClientClass.Consumable consumable = (ClientClass.Consumable)data;
        consumable.Amount--;
        ClientServerCommon.QuestSystem.QuestEvent evt = new ClientServerCommon.QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, ClientServerCommon.QuestConfig._QuestFinishType.UseItem);
        evt.AddParam(ClientServerCommon.QuestConfig._ConditionType.UseItemID, consumable.ConsumableID);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(evt);
        RequestMgr.Inst.Request(new UseConsumableRequest(consumable.ConsumableID));
    }

    private static int SortConsumablesByID(ClientClass.Consumable consumable1, ClientClass.Consumable consumable2)
    {
        return consumable1.ConsumableID - consumable2.ConsumableID;
    }

    /// <summary>
    /// Comparator for the consumables list. Null entries sort first, gift bags come before every
    /// other type, and the remaining items are ordered by the numeric value of their type. Items of
    /// the same type compare equal, and List.Sort is not stable, so their relative order may change
    /// between fills.
    /// </summary>
    private static int SetConsumablesOrder(ClientClass.Consumable consumable1, ClientClass.Consumable consumable2)
    {
        if (consumable1 == null && consumable2 == null)
        {
            return 0;
        }
        if (consumable1 != null && consumable2 == null)
        {
            return 1;
        }
        if (consumable1 == null && consumable2 != null)
        {
            return -1;
        }
        ClientServerCommon.ItemConfig.Item item1Cfg = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(consumable1.ConsumableID);
        ClientServerCommon.ItemConfig.Item item2Cfg = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(consumable2.ConsumableID);

        if (item1Cfg.Type == ClientServerCommon.ItemConfig.Item._Type.GiftBag && item2Cfg.Type != ClientServerCommon.ItemConfig.Item._Type.GiftBag)
        {
            return -1;
        }
        if (item2Cfg.Type == ClientServerCommon.ItemConfig.Item._Type.GiftBag && item1Cfg.Type != ClientServerCommon.ItemConfig.Item._Type.GiftBag)
        {
            return 1;
        }
        
        // For example, types 3 and 5 give -2, so the type-3 item comes first.
        return item1Cfg.Type - item2Cfg.Type;
    }

    /// <summary>
    /// Rows for both consumable pages come from listItemPool; weapon rows come from
    /// weaponListItemPool.
    /// </summary>
    public GameObjectPool listItemPool;
    public GameObjectPool weaponListItemPool;
    public List<UIRadioBtn> tabBtnList;
    public UIScrollList scrollList;

    public SpriteText txtNotice;

    /// <summary>
    /// The page most recently filled by FillPage.
    /// </summary>
    _Page curPageType;
    /// <summary>
    /// Multicast of every weapon row's handler, rebuilt on each fill. Invoking it lets all rows
    /// update after a single equip change.
    /// </summary>
    ChangeEquipmentHandler changeEquipmentHandler = null;
    /// <summary>
    /// Consumable rows now in the scroll list, searched by GetConsumableItemByID. It is cleared on
    /// Hide and at the start of each fill.
    /// </summary>
    List<UIElemConsumableListItem> consumableItemList = new List<UIElemConsumableListItem>();
    /// <summary>
    /// The page set by SetDefaultPage and used by Show and RefreshConsumableData; tab clicks do not
    /// change it.
    /// </summary>
    _Page selectPage;
    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        // Tab i is tagged with page i, so OnClickPageTab can cast btn.data straight back to a
        // page.
        for (int i = 0; i < tabBtnList.Count; ++i)
        {
            tabBtnList[i].data = (_Page)(_Page.Equipment + i);
        }
        return true;
    }

    public override void Dispose()
    {
        tabBtnList = null;
        ClearScrollList();
        base.Dispose();
    }

    public void SetDefaultPage(_Page page)
    {
        selectPage = page;
    }

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        SelectPage(selectPage);
        return true;
    }

    public override void Hide()
    {
        // Stops any running fill and empties both lists, so the next Show starts from a clean
        // state.
        ClearScrollList();
        consumableItemList.Clear();
        base.Hide();
    }

    private void SelectPage(_Page page)
    {
        ClearScrollList();

        txtNotice.Color = GameDefines.txColorWhite;
        if (page == _Page.Item)
        {
            txtNotice.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("UI", "UIPnlInventory_Tip1");
        }
        else if (page == _Page.Equipment)
        {
            ClientClass.AvatarProperty avatarProp = PlayerCache.Inst.MyPlayer.AvatarData.AvatarProperty;
            // Picks the proficiency with the largest base-plus-bonus total. The comparisons are
            // strict, so a tie keeps the earlier type: heavy 10+5 and light 12+3 both give 15, and
            // Bludgeoning stays.
            int nMaxSkillType = ClientServerCommon._EquipmentProficientType.Bludgeoning;
            int nMaxSkillValue = avatarProp.BaseHeavyWeaponProficient + avatarProp.HeavyWeaponProficient;

            if (nMaxSkillValue < avatarProp.BaseLightWeaponProficient + avatarProp.LightWeaponProficient)
            {
                nMaxSkillType = ClientServerCommon._EquipmentProficientType.Slashing;
                nMaxSkillValue = avatarProp.BaseLightWeaponProficient + avatarProp.LightWeaponProficient;
            }

            if (nMaxSkillValue < avatarProp.BaseRemoteWeaponProficient + avatarProp.RemoteWeaponProficient)
            {
                nMaxSkillType = ClientServerCommon._EquipmentProficientType.Piercing;
                nMaxSkillValue = avatarProp.BaseRemoteWeaponProficient + avatarProp.RemoteWeaponProficient;
            }

            // The chosen type's display name is wrapped in green and then followed by orange, so
            // the rest of the tip keeps the orange colour.
            txtNotice.Text = GameDefines.txColorOrange
                + string.Format(
                    ClientServerCommon.ConfigDatabase.stringsConfig.GetString("UI", "UIPnlInventory_EquipmentTip"),
                    GameDefines.txColorGreen.ToString() + ClientServerCommon.TypeNameContainer<ClientServerCommon._EquipmentProficientType>.GetDisplayNameByType(nMaxSkillType) + GameDefines.txColorOrange.ToString());
        }
        else
        {
            txtNotice.Text = string.Empty;
        }

        // Started by name so that ClearScrollList's StopCoroutine("FillPage") can stop it; Unity's
        // string overload stops only coroutines started by string.
        StartCoroutine("FillPage", page);
    }

    IEnumerator FillPage(_Page page)
    {
        yield return null; // delay a frame to wait Hide() complete

        consumableItemList.Clear();
        curPageType = page;
        // Sets the matching radio tab, which relies on the tab order matching the page enum.
        tabBtnList[(int)page].Value = true;
        // Dropping the old handlers keeps rows from an earlier fill from being invoked.
        changeEquipmentHandler = null;

        int step = 0;
        // Sorts the player's own consumable list in place, so an index that SearchConsumableItem
        // returns can point elsewhere after a fill.
        PlayerCache.Inst.MyPlayer.AvatarData.Consumables.Sort(SetConsumablesOrder);

        switch (page)
        {
            case _Page.Equipment:
                foreach (ClientClass.Weapon weapon in PlayerCache.Inst.MyPlayer.AvatarData.Weapons)
                {
                    GameObject uiWeapon = weaponListItemPool.AllocateItem();
                    UIElemWeaponListItem listItem = uiWeapon.GetComponent<UIElemWeaponListItem>();
                    listItem.SetData(weapon, weapon.Equiped,
                        ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageWpnList, "UIPageWpnList_Text_UNEQUIP"),
                        ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageWpnList, "UIpagewpnList_Text_EQUIP"),
                        this, "OnClickWeapon", "OnClickWeaponStatus");
                    changeEquipmentHandler += listItem.ChangeEquipmentHandler;
                    scrollList.AddItem(uiWeapon);

                    // step counts the rows added this frame. The post-increment reaches 5 on the
                    // sixth row, so the coroutine yields once every six rows and spreads the
                    // pooled allocations across frames.
                    if (step++ > 4)
                    {
                        step = 0;
                        yield return null;
                    }
                }
                break;
            case _Page.Item:
                {
                    foreach (ClientClass.Consumable item in PlayerCache.Inst.MyPlayer.AvatarData.Consumables)
                    {
                        if (item.Amount == 0)
                        {
                            continue;
                        }

                        ClientServerCommon.ItemConfig.Item itemCfg = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(item.ConsumableID);
                        if (itemCfg == null)
                        {
                            continue;
                        }
                        // The Item page excludes quest items, mall gift packages and completed
                        // items, and the Other page shows exactly those. So each consumable with
                        // stock and a config appears on one of the two pages.
                        if (itemCfg.Type == ClientServerCommon.ItemConfig.Item._Type.QuestItem ||
							itemCfg.Type == ClientServerCommon.ItemConfig.Item._Type.MallGiftPackage7Days ||
							itemCfg.Type == ClientServerCommon.ItemConfig.Item._Type.MallGiftPackage30Days||
							itemCfg.Type == ClientServerCommon.ItemConfig.Item._Type.CompletedItem)
                        {
                            continue;
                        }


                        GameObject uiItem = listItemPool.AllocateItem();
                        UIElemConsumableListItem listItem = uiItem.GetComponent<UIElemConsumableListItem>();
                        listItem.SetData(item, this, "OnClickItem");
                        consumableItemList.Add(listItem);
                        scrollList.AddItem(uiItem);

                        if (step++ > 4)
                        {
                            step = 0;
                            yield return null;
                        }
                    }
                }
                break;
            case _Page.Other:
                foreach (ClientClass.Consumable item in PlayerCache.Inst.MyPlayer.AvatarData.Consumables)
                {
                    if (item.Amount == 0)
                    {
                        continue;
                    }

                    ClientServerCommon.ItemConfig.Item itemCfg = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(item.ConsumableID);
                    if (itemCfg == null)
                    {
                        continue;
                    }
                    // The exact inverse of the Item page filter.
                    if (itemCfg.Type != ClientServerCommon.ItemConfig.Item._Type.QuestItem &&
						itemCfg.Type != ClientServerCommon.ItemConfig.Item._Type.MallGiftPackage7Days &&
						itemCfg.Type != ClientServerCommon.ItemConfig.Item._Type.MallGiftPackage30Days &&
						  itemCfg.Type != ClientServerCommon.ItemConfig.Item._Type.CompletedItem)
                    {
                        continue;
                    }

                    GameObject uiItem = listItemPool.AllocateItem();
                    UIElemConsumableListItem listItem = uiItem.GetComponent<UIElemConsumableListItem>();
                    listItem.SetData(item, this, "OnClickItem");
                    consumableItemList.Add(listItem);
                    scrollList.AddItem(uiItem);

                    if (step++ > 4)
                    {
                        step = 0;
                        yield return null;
                    }
                }
                break;
        }

        // Runs once, after all weapon rows exist, so each row can update its equip display; it
        // stays null on the consumable pages.
        if (changeEquipmentHandler != null)
        {
            changeEquipmentHandler();
        }
    }

    /// <summary>
    /// Toggles the clicked weapon. The change in the local cache must succeed first; only then are
    /// the home scene model, the row state and the server request updated.
    /// </summary>
    void OnClickWeapon(UIButton btn)
    {
        UIElemWeaponListItem li = (UIElemWeaponListItem)btn.Data;

        int typeValue = ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentByID(li.Weapon.WeaponID).EquipmentType;
        if (PlayerCache.Inst.MyPlayer.AvatarData.IsWeaponEquiped(li.Weapon.Guid))
        {
            if (PlayerCache.Inst.EquipWeapon(li.Weapon, false))
            {
                // Only equipment of the Weapon type is shown in the home scene.
                if (typeValue == ClientServerCommon.EquipmentConfig._EquipmentType.Weapon)
                {
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIHomeScene>().RemoveSceneWeapon(li.Weapon);
                }

                li.SetEquiped(false);
                RequestMgr.Inst.Request(new EquipWeaponRequest(li.Weapon.Guid, false));
            }
        }
        else
        {
            if (PlayerCache.Inst.EquipWeapon(li.Weapon, true))
            {
                if (typeValue == ClientServerCommon.EquipmentConfig._EquipmentType.Weapon)
                {
                    GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIHomeScene>().SetSceneWeapon(li.Weapon);
                }

                li.SetEquiped(true);
                RequestMgr.Inst.Request(new EquipWeaponRequest(li.Weapon.Guid, true));
            }
        }

        // Every weapon row updates, not just the clicked one.
        if (changeEquipmentHandler != null)
        {
            changeEquipmentHandler();
        }
    }

    void OnClickWeaponStatus(UIButton btn)
    {
        UIElemWeaponListItem li = (UIElemWeaponListItem)btn.Data;

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgEquipmentInfo>().ShowDialog(li.Weapon, false);
    }

    void OnClickQuestItem(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIPnlInventory", "UIPnlInventory_questItem_click"));
    }


    void ClearScrollList()
    {
        // Stopping the fill before clearing keeps a half-finished coroutine from adding rows to
        // the emptied list.
        StopCoroutine("FillPage");
        scrollList.ClearList(false);
    }

    void OnBack(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }

    void OnClickPageTab(UIRadioBtn btn)
    {
        SelectPage((_Page)btn.data);
    }
    void OnClickItem(UIButton btn)
    {
        UIElemConsumableListItem li = (UIElemConsumableListItem)btn.Data;

        ClientServerCommon.ItemConfig.Item itemCfg = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(li.Consumable.ConsumableID);
        // Gift bags pass their row as the target. A false return means nothing was consumed yet,
        // so the row is left as it is.
        if (false == UseItem(li.Consumable.ConsumableID, itemCfg.Type == ClientServerCommon.ItemConfig.Item._Type.GiftBag ? li : null))
        {
            return;
        }

        UIListItemContainer uiItem = li.baseObj.GetComponent<UIListItemContainer>();
        // If the entry is gone, the row is removed; otherwise the row shows the lowered count.
        int idx = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(li.Consumable.ConsumableID);
        if (idx == -1)
        {
            scrollList.RemoveItem(uiItem, true);
        }
        else
        {
            li.RefreshCount();
        }
    }

    /// <summary>
    /// Linear search that returns the first row with this ID, or null.
    /// </summary>
    UIElemConsumableListItem GetConsumableItemByID(int consumableID)
    {
        foreach (UIElemConsumableListItem uiConsumableElement in consumableItemList)
        {
            if (uiConsumableElement.Consumable.ConsumableID == consumableID)
            {
                return uiConsumableElement;
            }
        }
        return null;
    }

    /// <summary>
    /// Refreshes the left-top menu buttons if that menu is shown, then rebuilds the list from
    /// scratch for selectPage.
    /// </summary>
    public void RefreshConsumableData()
    {
        if (GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuLeftTop>().IsShown)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMainMenuLeftTop>().RefreshButtonState();
        }

        ClearScrollList();
        StartCoroutine("FillPage", selectPage);
    }
}
