/*
 * Lists shop goods from PlayerCache.GoodsList in a pooled scroll list, filtered by the current
 * page. Show opens the page set through SetPageToShown, or Item when none was set. Hide resets
 * that choice, so a requested page applies to one opening only. ShowPage marks the matching tab
 * and calls SelectPage, which clears the list and starts FillPage. FillPage adds one row per good
 * that passes its checks, yielding a frame after every few rows. The remaining handlers open the
 * currency exchange and purchase dialogs.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using WeldaNix;
using ClientServerCommon;

public class UIPnlShop : UIModule
{
    public enum _Page
    {
        Item,

        Count
    };

    public GameObjectPool itemPool = null;

    public UIScrollList scrollList;
    public List<UIRadioBtn> tabBtnList;
    public UIRadioBtn TabBtn1;

    /// <summary>
    /// Count is used as a marker meaning that no page has been requested.
    /// </summary>
    _Page pageToShown = _Page.Count;

    public override bool Initialize()
    {
        if (!base.Initialize()) { return false; }

        TabBtn1.Data = _Page.Item;
        return true;
    }

    public override void Dispose()
    {
        tabBtnList = null;
        ClearScrollList();
        base.Dispose();
    }

    public override bool Show()
    {
        if (!base.Show()) { return false; }

        if (pageToShown == _Page.Count) { pageToShown = _Page.Item; }
        ShowPage(pageToShown);

        return true;
    }

    public override void Hide()
    {
        pageToShown = _Page.Count;
        ClearScrollList();
        base.Hide();
    }

    public void SetPageToShown(_Page page)
    {
        pageToShown = page;
    }

    /// <summary>
    /// Only a tab whose Data equals the page is marked and loaded. If no tab in tabBtnList matches,
    /// the list stays empty.
    /// </summary>
    void ShowPage(_Page page)
    {
        foreach (UIRadioBtn btn in tabBtnList)
        {
            if ((int)page == (int)btn.Data)
            {
                btn.Value = true;
                SelectPage(page);
            }
        }
    }

    void SelectPage(_Page page)
    {
        ClearScrollList();
        StartCoroutine("FillPage", page);
    }
    System.Collections.IEnumerator FillPage(_Page page)
    {
        yield return null;

        // Clears again after the deferred frame, so the list is empty at the moment filling
        // starts.
        itemPool.ClearScrollListAndReleaseItemsToPool(scrollList);
        if (PlayerCache.Inst.GoodsList == null)
        {
            yield break;
        }

        int step = 0;
        foreach (WeldaNix.ClientClass.Goods goods in PlayerCache.Inst.GoodsList)
        {
            // Goods that bundle more or fewer than one item are left out.
            if (goods.GoodsItem.Count != 1)
            {
                continue;
            }

            ClientServerCommon.ItemConfig.Item itemCfg = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(goods.GoodsItem[0].ItemID);
            if (itemCfg == null)
            {
                continue;
            }

            ClientServerCommon.ItemDescConfig.Item itemDescCfg = null;
            // Developer items never get a description config, so the null check below drops them.
            switch (itemCfg.Type)
            {
                case ClientServerCommon.ItemConfig.Item._Type.Developer:
                    break;
                default:
                    itemDescCfg = ClientServerCommon.ConfigDatabase.itemDescConfig.GetItemByID(itemCfg.ID);
                    break;
            }

            if (itemDescCfg == null)
            {
                continue;
            }

            bool isValidItem = false;
            switch (page)
            {
                case _Page.Item:
                    // The Item page shows every item type except the five listed here.
                    isValidItem = itemCfg.Type != ClientServerCommon.ItemConfig.Item._Type.EquipmentMaterial && itemCfg.Type != ClientServerCommon.ItemConfig.Item._Type.Special && itemCfg.Type != ItemConfig.Item._Type.GoCharacter
                        && itemCfg.Type != ItemConfig.Item._Type.WeaponAvatar && itemCfg.Type != ItemConfig.Item._Type.HeadFrameAvatar;
                    break;
            }

            if (!isValidItem)
            {
                continue;
            }

            GameObject uiItem = itemPool.AllocateItem();
            UIElemShopListItem shopItem = uiItem.gameObject.GetComponent<UIElemShopListItem>();
            shopItem.SetData(itemDescCfg, goods);
            scrollList.AddItem(uiItem);

            // The post-increment compares the old value, so the coroutine yields when step was 5,
            // which is after every sixth added row.
            if (step++ > 4)
            {
                step = 0;
                yield return null;
            }
        }
    }

    void ClearScrollList()
    {
        StopCoroutine("FillPage");
        itemPool.ClearScrollListAndReleaseItemsToPool(scrollList);
    }

    void OnBack(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowMainMenu();
    }

    void OnRechargeGold(UIButton btn)
    {
        SysUIEnv.ShowExchangeCurrencyDlg(_CurrencyType.Gold);
    }

    void OnRechargeMoney(UIButton btn)
    {
        SysUIEnv.ShowExchangeCurrencyDlg(_CurrencyType.Coin);
    }

    void OnClickGoods(UIButton btn)
    {
        // Data must hold a Goods. Its GoodsID opens the single-goods purchase dialog.
        WeldaNix.ClientClass.Goods goods = (WeldaNix.ClientClass.Goods)btn.Data;

		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPurchaseConfirm>().ShowSingleGoodsDialog(goods.GoodsID);
    }

    void OnClickPage(UIRadioBtn btn)
    {
        // Goes straight to SelectPage, because the clicked radio button already carries its own
        // selected state.
        _Page page = (_Page)(int)btn.data;
        SelectPage(page);
    }
}
