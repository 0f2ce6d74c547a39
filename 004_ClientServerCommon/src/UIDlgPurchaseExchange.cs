/*
 * Lists up to eight purchasable goods in fixed slots and lets the player buy one, either through
 * an in-app payment request or, for free currency rewards, by watching a video ad. Initialize
 * gathers the eight slot fields into purchasableItemList, and ShowDialog needs that list before it
 * fills the slots from PlayerCache's goods list. Each slot's button calls OnPurchaseItem by name,
 * and a successful ad credits currency locally and sends a BuyGoodsRequest. Closing the window, or
 * a server result arriving through OnPurchaseItemResult, hides the window and fires the stored
 * close callback once.
 */
using System;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;


/// <summary>
/// Window for purchasing personal virtual goods or exchanging currencies.
/// </summary>
public class UIDlgPurchaseExchange : UIModule
{
    public UIBox titleText;
    public UIButton close;

    /// <summary>
    /// Set by ShowDialog, invoked once on close or on a purchase result, then cleared.
    /// </summary>
    private UIDlgMessage.ShowData.Calback closeCb = null;
    private object closeCbData = null;

    public UIElemBuyUseItem ItemBorder1;
    public UIElemBuyUseItem ItemBorder2;
    public UIElemBuyUseItem ItemBorder3;
    public UIElemBuyUseItem ItemBorder4;
    public UIElemBuyUseItem ItemBorder5;
    public UIElemBuyUseItem ItemBorder6;
    public UIElemBuyUseItem ItemBorder7;
    public UIElemBuyUseItem ItemBorder8;

    /// <summary>
    /// The order of this list decides which goods land in which border.
    /// </summary>
    private List<UIElemBuyUseItem> purchasableItemList = new List<UIElemBuyUseItem>();

    #region UIModule

    public override bool Initialize()
    {
        if (base.Initialize() == false)
        {
            return false;
        }
        purchasableItemList.Add(ItemBorder1);
        purchasableItemList.Add(ItemBorder2);
        purchasableItemList.Add(ItemBorder3);
        purchasableItemList.Add(ItemBorder4);
        purchasableItemList.Add(ItemBorder5);
        purchasableItemList.Add(ItemBorder6);
        purchasableItemList.Add(ItemBorder7);
        purchasableItemList.Add(ItemBorder8);
        return true;
    }

    #endregion

    /// <summary>
    /// The title switches between gold and coin text; any other currency leaves the title unchanged
    /// but still fills the slots.
    /// </summary>
    public void ShowDialog(int currencyType, UIDlgMessage.ShowData.Calback closeCallBack, object closeCallBackData)
    {
        this.closeCb = closeCallBack;
        this.closeCbData = closeCallBackData;

        Show();
        switch (currencyType)
        {
            case _CurrencyType.Gold:
                titleText.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_Gold");
                break;
            case _CurrencyType.Coin:
                titleText.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgPurchaseExchange, "UIDlgPurchaseExchange_Text_Coins");
                break;
        }
        ShowType(currencyType);
    }

    public void ShowDialog(int currencyType)
    {
        ShowDialog(currencyType, null, null);
    }

    // it is used for show different goods list
    private void ShowType(int currencyType)
    {
        // Two indexes move together: purchaseIndex over slots and goodsListIndex over the cached
        // goods, which only moves forward, so each slot gets the next acceptable goods. Goods with
        // other than exactly one item, or with no item config, are skipped; once the goods run
        // out, the remaining slots are cleared with null. Ten goods where entries 0 and 3 hold two
        // items fill the slots with entries 1, 2, 4, 5, 6, 7, 8 and 9.
        int purchaseIndex = 0;
        int goodsListIndex = 0;
        for (; purchaseIndex < purchasableItemList.Count; purchaseIndex++)
        {
            if (goodsListIndex < PlayerCache.Inst.GoodsList.Count)
            {
                while (goodsListIndex < PlayerCache.Inst.GoodsList.Count)
                {
                    Goods goods = PlayerCache.Inst.GoodsList[goodsListIndex++];
                    if (goods.GoodsItem.Count != 1)
                    {
                        continue;
                    }
                    ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(goods.GoodsItem[0].ItemID);
                    if (item == null)
                    {
                        continue;
                    }

                    // Binds the slot button to OnPurchaseItem by method name, so renaming that
                    // method breaks the slot.
                    purchasableItemList[purchaseIndex].SetData(goods, this, "OnPurchaseItem", string.Empty);
                    break;
                }
            }
            else
            {
                purchasableItemList[purchaseIndex].SetData(null, null, string.Empty, string.Empty);
            }
        }
    }

    #region private method
    // UI EVENT CALLBACK
    private void OnClose(UIButton button)
    {
        Hide();
        if (closeCb != null)
        {
            closeCb(closeCbData);
            closeCb = null;
            closeCbData = null;
        }
    }

    private void OnPurchaseItem(UIButton button)
    {
        // Data holds the slot element itself, whose Goods is null for slots that ShowType cleared.
        UIElemBuyUseItem uiitem = (UIElemBuyUseItem)button.Data;
        if (uiitem.Goods == null)
        {
            // cleckable scroll button has been set to null
            return;
        }
        // show UIDlgPurchaseConfirm when buying gold/coins
        ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(uiitem.Goods.GoodsItem[0].ItemID);
        // Free currency rewards go through a video ad, and only when the ad listener exists; every
        // other type starts an in-app payment for one unit of the goods' ProductID.
        switch (item.Type)
        {
            case ItemConfig.Item._Type.AddFreeCoin:
            case ItemConfig.Item._Type.AddFreeGold:
                if (GameMain.Inst.GetGalviTraListener() != null)
                {
                    GameMain.Inst.GetGalviTraListener().DisplayVideoAds(OnDisplayVideoAdsCallback, uiitem.Goods);
                }
                break;
            default:
                RequestMgr.Inst.Request(new IAPPaymentRequest(uiitem.Goods.ProductID, uiitem.Goods.GoodsID, 1));
                break;
        }
       
    }

    /// <summary>
    /// Raises the display video ads callback event.
    /// </summary>
    /// <param name="result">If set to <c>true</c> result.</param>
    /// <param name="data">Data.</param>
    void OnDisplayVideoAdsCallback(bool result, object data)
    {
        // Only a successful ad credits anything: free coin adds to RealMoney and free gold to
        // GameMoney. Then the server gets a BuyGoodsRequest for one unit at the discounted price
        // truncated to int.
        Goods goods = data as Goods;
        ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(goods.GoodsItem[0].ItemID);
        if (result)
        {
            switch (item.Type)
            {
                case ItemConfig.Item._Type.AddFreeCoin:
                    PlayerCache.Inst.MyPlayer.RealMoney += item.Value;
                    break;
                case ItemConfig.Item._Type.AddFreeGold:
                    PlayerCache.Inst.MyPlayer.GameMoney += item.Value;
                    break;
            }
            RequestMgr.Inst.Request(new BuyGoodsRequest(goods.GoodsID, 1, (int)(goods.Price * goods.Discount)));
        }
    }

    // Server response. Update data and show/hide
    public void OnPurchaseItemResult(bool tf)
    {
        // Closes the same way as OnClose, firing and clearing the close callback.
        Hide();
        if (closeCb != null)
        {
            closeCb(closeCbData);
            closeCb = null;
            closeCbData = null;
        }
    }
    #endregion

    /// <summary>
    /// Data for showing a message box.
    /// </summary>
    public class ShowData
    {
        /// <summary>
        /// Message-box data with an empty title and message and an OK label that defaults to OK;
        /// OKCallback takes no arguments, unlike the one-argument callback stored in closeCb.
        /// </summary>
        public string title = string.Empty;
        public string message = string.Empty;
        public string OKText = "OK";

        public Calback OKCallback;

        public delegate void Calback();
    }

}
