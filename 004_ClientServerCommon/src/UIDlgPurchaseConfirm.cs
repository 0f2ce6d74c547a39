/*
 * Shows a purchase confirmation for one goods entry or for several, totals their gold and coin
 * prices, and on OK buys each entry locally before notifying the server. The two full Show methods
 * rebuild the shared goodsList of id/count pairs, store the callbacks and switch between the
 * single-item and multi-item layouts. Every later step reads that list: the count buttons, the
 * cancel marks, the price display, the affordability check and the purchase. The static
 * PurchaseGoods deducts the price, grants the contents to the cached player and only then sends a
 * BuyGoodsRequest, so it also works without the dialog.
 */
using WeldaNix.ClientClass;
using System;
using System.Collections.Generic;
using UnityEngine;
using ClientServerCommon;

/// <summary>
/// Purchase confirmation dialogue.
/// </summary>
public class UIDlgPurchaseConfirm : UIModule
{
    public UIBox title;
    public UIBox coinBorder;
    public UIBox goldBorder;
    public UIButton closeBtn;
    public UIButton increaeBtn;
    public UIButton decreaseBt;
    public UIButton okBtn;

    // single item mode
    public GameObject singleItemModeParent;

    public SpriteText message;
    public UIBox itemCountUI;
    public UIElemGameIcon iconUI;

    // multiple item mode
    public GameObject multiItemModeParent;
    /// <summary>
    /// Prebuilt slots for multi-item mode; only the first goodsList.Count slots are shown, but
    /// entries beyond the slot count still count toward the price and are still purchased.
    /// </summary>
    public List<PurchasingGoodsUI> purchaingGoodsUIList;

    /// <summary>
    /// Called from OnOK with callbackData once every entry is bought, then reset to null so a later
    /// Show without a callback cannot fire it again.
    /// </summary>
    private Calback successCallback = null; // success call back function
    /// <summary>
    /// Called with failCallbackData only when the user cancels the last remaining entry; only
    /// ShowMultiGoodsDialog sets it.
    /// </summary>
    private Calback failCallback = null; // fail call back function
    private object failCallbackData = null; // fail call back data
    private object callbackData = null;     // callback data passed in through ShowDialog method
    /// <summary>
    /// Id and count of every goods entry being confirmed; cleared and refilled on each Show call,
    /// trimmed by cancel marks and stepped by the count buttons.
    /// </summary>
    private List<GoodsIdCount> goodsList = new List<GoodsIdCount>();

    public delegate void Calback(object data);

    #region Public method

    public void ShowSingleGoodsDialog(int goodsID)
    {
        ShowSingleGoodsDialog(goodsID, null, null);
    }

    // used by ShowSingleGoodsDialog(int)
    public void ShowSingleGoodsDialog(int goodsID, Calback successCallback, object callbackData)
    {
        // The layout switch and the goodsList reset happen before any lookup, so an unknown goods
        // id or item still leaves the dialog open holding a one-entry list with count 1.
        Show();
        singleItemModeParent.SetActiveRecursively(true);
        multiItemModeParent.SetActiveRecursively(false);

        // set delegate func and parameters
        this.successCallback = successCallback;
        this.callbackData = callbackData;

        goodsList.Clear();
        // Single mode always starts at count 1; the increase and decrease handlers then keep it
        // within 1..99.
        goodsList.Add(new GoodsIdCount(goodsID, 1));

        Goods goods = PlayerCache.Inst.GetGoodsByID(goodsID);
        if (goods == null)
        {
            return;
        }

        // now we assume the goods contain only one item.
        if (goods.GoodsItem.Count != 1)
        {
            return;
        }

        // Reached only for goods holding exactly one item, so index 0 is that item.
        ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(goods.GoodsItem[0].ItemID);
        if (item == null)
        {
            return;
        }

        ItemDescConfig.Item itemDescCfg = null;
        // Every item type falls through to default, so the description always comes from
        // itemDescConfig under the item's own id.
        switch (item.Type)
        {
            // default set.
            default:
                itemDescCfg = ConfigDatabase.itemDescConfig.GetItemByID(item.ID);
                break;
        }

        if (itemDescCfg == null)
        {
            return;
        }
        iconUI.SetData(item.ID);
        // The item's description name serves as the key into the strBlkItemDesc string block.
        message.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, itemDescCfg.Name);
        RefreshSingleItemCountAndPriceUI();
    }

    public void ShowMultiGoodsDialog(Dictionary<int, int> goodsDict)
    {
        ShowMultiGoodsDialog(goodsDict, null, null, null, null);
    }

    /// <summary>
    /// Every dictionary pair becomes one goodsList entry in the dictionary's enumeration order,
    /// with the pair's value as its count.
    /// </summary>
    public void ShowMultiGoodsDialog(Dictionary<int, int> goodsDict, Calback successCallback, object callbackData, Calback failCallback, object faildata)
    {
        Show();
        singleItemModeParent.SetActiveRecursively(false);
        multiItemModeParent.SetActiveRecursively(true);

        // set delegate func and parameters
        this.successCallback = successCallback;
        this.callbackData = callbackData;
        this.failCallback = failCallback;
        failCallbackData = faildata;

        goodsList.Clear();
        foreach (var item in goodsDict)
        {
            goodsList.Add(new GoodsIdCount(item.Key, item.Value));
        }
        // Centres the visible slots: each is 64 wide with 10 between them, so the pitch is 74 and
        // the first centre lies half the total width left of zero plus half a slot. With 3
        // entries, -(2*10 + 3*64)/2 + 32 = -74, giving x = -74, 0, 74; with 1 entry the slot sits
        // at 0.
        float xStartPos = -(((goodsList.Count - 1) * 10f) + (64 * goodsList.Count)) / 2f + 32;
        for (int i = 0; i < purchaingGoodsUIList.Count; i++)
        {
            PurchasingGoodsUI purchasing = purchaingGoodsUIList[i];
            if (i < goodsList.Count)
            {
                purchasing.SetActive(true);
                // SetGoodsID also decides whether this slot shows its count or a cancel mark.
                purchasing.SetGoodsID(goodsList[i].ID);
                purchasing.SetCount(goodsList[i].Count);
                Vector3 pos = purchasing.parent.transform.localPosition;
                pos.x = xStartPos + i * 74;
                purchasing.parent.transform.localPosition = pos;
            }
            else
            {
                purchasing.SetActive(false);
            }
        }
        // Multi mode refreshes only the price borders; itemCountUI belongs to the single-item
        // layout.
        UpdatePrice();
    }

    /// <summary>
    /// Adds each entry's discounted cost to the totals passed in, so callers must start both at 0.
    /// Entries whose goods are not found, or whose currency is neither gold nor coin, add nothing.
    /// The int cast drops any fraction per entry: price 30, count 3, discount 0.5 gives 45.
    /// </summary>
    private void GetTotalCost(ref int totalGoldCost, ref int totalCoinCost)
    {
        foreach (var item in goodsList)
        {
            Goods goods = PlayerCache.Inst.GetGoodsByID(item.ID);
            if (goods == null)
            {
                continue;
            }
            switch (goods.CurrencyType)
            {
                case _CurrencyType.Gold:
                    totalGoldCost += (int)(goods.Price * item.Count * goods.Discount);
                    break;
                case _CurrencyType.Coin:
                    totalCoinCost += (int)(goods.Price * item.Count * goods.Discount);
                    break;
            }
        }
    }

    /// <summary>
    /// Both non-zero puts gold at x -60 and coin at 60, one non-zero shows that border alone
    /// centred at 0, and both zero hides both.
    /// </summary>
    private void UpdatePrice()
    {
        int totalGoldCost = 0;
        int totalCoinCost = 0;
        GetTotalCost(ref totalGoldCost, ref totalCoinCost);
        goldBorder.Text = totalGoldCost.ToString();
        coinBorder.Text = totalCoinCost.ToString();

        if (totalCoinCost != 0 && totalGoldCost != 0)
        {
            goldBorder.gameObject.SetActiveRecursively(true);
            coinBorder.gameObject.SetActiveRecursively(true);
            Vector3 pos = goldBorder.transform.localPosition;
            pos.x = -60;
            goldBorder.transform.localPosition = pos;
            pos = coinBorder.transform.localPosition;
            pos.x = 60;
            coinBorder.transform.localPosition = pos;
        }
        else if (totalGoldCost != 0)
        {
            goldBorder.gameObject.SetActiveRecursively(true);
            coinBorder.gameObject.SetActiveRecursively(false);
            Vector3 pos = goldBorder.transform.localPosition;
            pos.x = 0;
            goldBorder.transform.localPosition = pos;
        }
        else if (totalCoinCost != 0)
        {
            goldBorder.gameObject.SetActiveRecursively(false);
            coinBorder.gameObject.SetActiveRecursively(true);
            Vector3 pos = coinBorder.transform.localPosition;
            pos.x = 0;
            coinBorder.transform.localPosition = pos;
        }
        else
        {
            goldBorder.gameObject.SetActiveRecursively(false);
            coinBorder.gameObject.SetActiveRecursively(false);
        }
    }

    /// <summary>
    /// Gold is compared with GameMoney and coin with RealMoney; gold is checked first, so when both
    /// fall short only the gold exchange dialog appears. Returns true only when both totals fit.
    /// </summary>
    protected bool CheckCanAffordGoods()
    {
        int totalGoldCost = 0;
        int totalCoinCost = 0;
        GetTotalCost(ref totalGoldCost, ref totalCoinCost);
        if (totalGoldCost > PlayerCache.Inst.MyPlayer.GameMoney)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().ShowExchangeCurrencyPreConfirmDialog(_CurrencyType.Gold);
            return false;
        }
        else if (totalCoinCost > PlayerCache.Inst.MyPlayer.RealMoney)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>().ShowExchangeCurrencyPreConfirmDialog(_CurrencyType.Coin);
            return false;
        }
        return true;
    }
    #endregion

    #region private method

    // BEGIN NGUI EVENT CALLBACK
    private void OnClickCancelMark(UIButton btn)
    {
        // Data holds the Goods that PurchasingGoodsUI.SetGoodsID stored on a facade slot; the
        // first goodsList entry with that GoodsID is removed.
        Goods goodsToBeRemoved = btn.Data as Goods;
        foreach (GoodsIdCount item in goodsList)
        {
            if (item.ID == goodsToBeRemoved.GoodsID)
            {
                // The loop breaks right after Remove because continuing to enumerate a List after
                // changing it throws.
                goodsList.Remove(item);
                break;
            }
        }

        // Cancelling the last entry counts as a failed purchase: failCallback runs and the dialog
        // hides.
        if (goodsList.Count == 0)
        {
            if (failCallback != null)
            {
                failCallback(failCallbackData);
            }
            Hide();
        }

        // Same layout as in ShowMultiGoodsDialog, now with the shorter list, so the remaining
        // slots close up and the freed slot is hidden.
        float xStartPos = -(((goodsList.Count - 1) * 10f) + (64 * goodsList.Count)) / 2f + 32;
        for (int i = 0; i < purchaingGoodsUIList.Count; i++)
        {
            PurchasingGoodsUI purchasing = purchaingGoodsUIList[i];
            if (i < goodsList.Count)
            {
                purchasing.SetActive(true);
                purchasing.SetGoodsID(goodsList[i].ID);
                purchasing.SetCount(goodsList[i].Count);
                Vector3 pos = purchasing.parent.transform.localPosition;
                pos.x = xStartPos + i * 74;
                purchasing.parent.transform.localPosition = pos;
            }
            else
            {
                purchasing.SetActive(false);
            }
        }
        UpdatePrice();
    }

    /// <summary>
    /// Serializable so the slots can be set up in the inspector as well as through the
    /// constructors.
    /// </summary>
    [System.Serializable]
    public class PurchasingGoodsUI
    {
        public GameObject parent;
        public UIElemGameIcon iconUI;
        public UIBox countUI;
        public UIButton markCancel;

        /// <summary>
        /// Finds the count label and cancel button by the child names TotalCount and MarkCancel;
        /// the icon component must sit on parent itself.
        /// </summary>
        public PurchasingGoodsUI(GameObject parent)
        {
            this.parent = parent;
            iconUI = parent.GetComponent<UIElemGameIcon>();
            countUI = parent.transform.FindChild("TotalCount").GetComponent<UIBox>();
            markCancel = parent.transform.FindChild("MarkCancel").GetComponent<UIButton>();
        }

        /// <summary>
        /// Also points the cancel button at the method named cancelMethod on methodScript; the link
        /// is by name, so renaming the target method breaks it.
        /// </summary>
        public PurchasingGoodsUI(GameObject parent, string cancelMethod, MonoBehaviour methodScript)
        {
            this.parent = parent;
            iconUI = parent.GetComponent<UIElemGameIcon>();
            countUI = parent.transform.FindChild("TotalCount").GetComponent<UIBox>();
            markCancel = parent.transform.FindChild("MarkCancel").GetComponent<UIButton>();
            markCancel.methodToInvoke = cancelMethod;
            markCancel.scriptWithMethodToInvoke = methodScript;
        }

        public void SetActive(bool active)
        {
            parent.SetActiveRecursively(active);
        }

        /// <summary>
        /// Facade goods show a cancel mark carrying the Goods and hide the count, taking the icon
        /// from the facade's BaseID; other goods show the count, hide the mark and use the item's
        /// own id. Unknown goods or items return before the icon is set.
        /// </summary>
        public void SetGoodsID(int goodsID)
        {
            Goods goods = PlayerCache.Inst.GetGoodsByID(goodsID);
            if (goods == null)
            {
                return;
            }
            // only goods with one item allowed
            Debug.Assert(goods.GoodsItem.Count == 1, "Internal Error");

            ItemDescConfig.Item itemDescCfg = null;
            // if it is a facade
            if (IDSeg.ToAssetType(goods.GoodsItem[0].ItemID) == IDSeg._AssetType.Facade)
            {
                itemDescCfg = ConfigDatabase.itemDescConfig.GetItemByID(goods.GoodsItem[0].ItemID);
                countUI.Hide(true);
                markCancel.Hide(false);
                // OnClickCancelMark reads this back to find which entry to remove.
                markCancel.Data = goods;
                iconUI.SetData(ConfigDatabase.facadeConfig.GetFacadeByID(goods.GoodsItem[0].ItemID).BaseID);
            }
            else
            {
                ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(goods.GoodsItem[0].ItemID);
                if (item == null)
                {
                    return;
                }
                switch (item.Type)
                {
                    // default set.
                    default:
                        itemDescCfg = ConfigDatabase.itemDescConfig.GetItemByID(item.ID);
                        countUI.Hide(false);
                        markCancel.Hide(true);
                        break;
                }

                if (itemDescCfg == null)
                {
                    return;
                }
                iconUI.SetData(item.ID);
            }
        }

        public void SetCount(int count)
        {
            countUI.Text = count.ToString();
        }
    }

    /// <summary>
    /// A mutable class, so the count buttons can change Count in place inside goodsList.
    /// </summary>
    private class GoodsIdCount
    {
        public int ID;
        public int Count;

        public GoodsIdCount(int id, int count)
        {
            this.ID = id;
            this.Count = count;
        }
    }

    private void OnClose(UIButton button)
    {
        Hide();
    }

    /// <summary>
    /// Lowers every entry by one but never below 1, so 1 stays 1.
    /// </summary>
    private void OnReductCount(UIButton button)
    {
        for (int i = 0; i < goodsList.Count; i++)
        {
            goodsList[i].Count = Math.Max(goodsList[i].Count - 1, 1);
        }
        RefreshSingleItemCountAndPriceUI();
    }

    /// <summary>
    /// Raises every entry by one, capped at 99, so 99 stays 99.
    /// </summary>
    private void OnIncreaseCount(UIButton button)
    {
        for (int i = 0; i < goodsList.Count; i++)
        {
            goodsList[i].Count = Math.Min(goodsList[i].Count + 1, 99);
        }
        RefreshSingleItemCountAndPriceUI();
    }

    /// <summary>
    /// The check runs on the combined totals first, so a shortfall opens the exchange dialog and
    /// buys nothing; PurchaseGoods then checks each entry again as its cost is deducted.
    /// </summary>
    private void OnOK(UIButton button)
    {
        if (!CheckCanAffordGoods())
        {
            return;
        }

        // As long as money is enough, do purchase
        foreach (var item in goodsList)
        {
            bool purchased = PurchaseGoods(item.ID, item.Count);
            Debug.Assert(purchased, "Internal Error");
        }
        Hide();

        // invoke success callback
        if (successCallback != null)
        {
            successCallback(callbackData);
        }
        successCallback = null;
        callbackData = null;
    }

    /// <summary>
    /// Shows the first entry's count times the per-goods item count, so count 3 of goods bundling 5
    /// items reads x15, then refreshes the price. If that goods is unknown, it returns without
    /// updating the price.
    /// </summary>
    private void RefreshSingleItemCountAndPriceUI()
    {
        foreach (var item in goodsList)
        {
            Goods goods = PlayerCache.Inst.GetGoodsByID(item.ID);
            if (goods == null)
            {
                return;
            }

            itemCountUI.Text = "x" + (item.Count * goods.GoodsItem[0].Count);
            break;
        }
        UpdatePrice();
    }
    #endregion

    #region Static Helper Method

    /// <summary>
    /// Whether we have enough money to buy this goods.
    /// Notice: It will show dialog for lack of game money
    /// </summary>
    /// <param name="goodsID">Goods ID</param>
    /// <param name="count">Item count</param>
    /// <returns></returns>
    private static bool HasEnoughMoneyForGoods(int goodsID, int count)
    {
        Goods goodsDetail = PlayerCache.Inst.GetGoodsByID(goodsID);
        if (goodsDetail == null)
        {
            return false;
        }

        // Notice: Decimal precision,maybe it's not 100% accurate
        int cost = (int)(goodsDetail.Price * count * goodsDetail.Discount);

        // Goods priced in any other currency are treated as unaffordable.
        if (goodsDetail.CurrencyType != _CurrencyType.Gold
            && goodsDetail.CurrencyType != _CurrencyType.Coin)
        {
            return false;
        }

        if (goodsDetail.CurrencyType == _CurrencyType.Gold)
        {
            if (cost > PlayerCache.Inst.MyPlayer.GameMoney)
            {
                GameMain.Inst.GetSysModule<SysUIEnv>().ShowExchangeCurrencyPreConfirmDialog(_CurrencyType.Gold);
                return false;
            }
        }
        else if (goodsDetail.CurrencyType == _CurrencyType.Coin)
        {
            if (cost > PlayerCache.Inst.MyPlayer.RealMoney)
            {
                GameMain.Inst.GetSysModule<SysUIEnv>().ShowExchangeCurrencyPreConfirmDialog(_CurrencyType.Coin);
                return false;
            }
        }

        return true;
    }

    /// <summary>
    /// Purchases the goods.
    /// It contains player modifications and BuyGoodsRequest.
    /// </summary>
    /// <param name="goodsID">Goods ID.</param>
    /// <param name="count">Count.</param>
    public static bool PurchaseGoods(int goodsID, int count)
    {
        // Firstly check whether we have enough money
        if (!HasEnoughMoneyForGoods(goodsID, count))
        {
            return false;
        }

        // Looked up again here because HasEnoughMoneyForGoods does not hand its lookup back.
        Goods goodsDetail = PlayerCache.Inst.GetGoodsByID(goodsID);
        if (goodsDetail == null)
        {
            return false;
        }
        // Notice: Decimal precision,maybe it's not 100% accurate
        int cost = (int)(goodsDetail.Price * count * goodsDetail.Discount);
        switch (goodsDetail.CurrencyType)
        {
            case _CurrencyType.Gold:
                PlayerCache.Inst.MyPlayer.GameMoney -= cost;
                break;
            case _CurrencyType.Coin:
                PlayerCache.Inst.MyPlayer.RealMoney -= cost;
                break;
        }

        // Very complex Data scenery
        // >> Need to check item or facade.
        foreach (GoodsItem goodsItem in goodsDetail.GoodsItem)
        {
            // If it's a facade,we should look for facade config
            if (IDSeg.ToAssetType(goodsItem.ItemID) == IDSeg._AssetType.Facade)
            {
                // Facades go to the player's facade collection with a duration rather than a
                // count.
                PlayerCache.AddFacadeToPlayer(PlayerCache.Inst.MyPlayer, goodsItem.ItemID, goodsDetail.GoodsItem[0].DurationTime);
            }
            else // Otherwise - we look for item config or sth special
            {
                ItemConfig.Item itemCfg = ConfigDatabase.itemConfig.GetItemByID(goodsItem.ItemID);
                if (itemCfg == null)
                {
                    continue;
                }
                // No special treatment
                bool noSpecialTreatment = false;
                // Special treatment
                switch (itemCfg.Type)
                {
                    // Currency items are not stored as items; AddGold and AddCoin raise GameMoney
                    // or RealMoney by the item's configured value.
                    case ItemConfig.Item._Type.AddGold:
                        PlayerCache.Inst.MyPlayer.GameMoney += itemCfg.Value;
                        break;
                    case ItemConfig.Item._Type.AddCoin:
                        PlayerCache.Inst.MyPlayer.RealMoney += itemCfg.Value;
                        break;
                    default:
                        noSpecialTreatment = true;
                        break;
                }

                // If it's an item....
                if (noSpecialTreatment)
                {
                    // The stored amount is the per-goods item count times the number of goods
                    // bought: 5 per goods at count 3 adds 15.
                    PlayerCache.AddConsumbleToPlayer(PlayerCache.Inst.MyPlayer, goodsItem.ItemID, goodsItem.Count * count);
                }
            }
        }

        // Notice: Buy requests are sent after player info and recources edited.
        RequestMgr.Inst.Request(new BuyGoodsRequest(goodsID, count, (int)(goodsDetail.Price * goodsDetail.Discount)));
        return true;
    }

    #endregion
}
