/*
 * Shows one facade in a shop page: its icon, remaining time, level, owned and lock state, equipped
 * marker, promotion badge and a price. Initialize must run once before SetData, because it creates
 * the price control that SetData and the Owned setter write to. SetData loads the facade from the
 * player's data or builds a placeholder. It then sorts the offered goods by duration and shows the
 * first one's price. Finally it applies ownership through the Owned setter, which reloads the
 * facade, sets the price visibility and updates the level texts. OnEuipedHandler switches the
 * equipped marker.
 */
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;
using System;
using System.Collections.Generic;

public class UIElemFacadeItem : MonoBehaviour {
    public UIButton borderButton;				
    public UIElemGameIcon facadeIcon;
    public UIBox equippedCtrl;					
    public SpriteText timeTextCtrl;				
    public SpriteText ownTextCtrl;				
    public SpriteText levelTextCtrl;			
    public GameObject priceObject;				// 最低售价货币显示
    /// <summary>
    /// Created in Initialize from priceObject; it is null until then.
    /// </summary>
    UIElemCurrencyBorder priceCtrl;
    public UIBox stateBorder;
    public UIBox stateIcon;

    private Facade facade;
    private bool equiped;
    private bool owned;
    private List<Goods> goodsList = new List<Goods>();

    /// <summary>
    /// -1 means no page slot has been assigned; SetData resets it.
    /// </summary>
    private int indexInPage = -1;

    public int FacadeID {
        get {
            return this.facade.FacadeID;
        }
    }

    public Facade Facade {
        get {
            return this.facade;
        }
    }

    public List<Goods> GoodList {
        get {
            return this.goodsList;
        }
    }

    /// <summary>
    /// Null goods, as from an empty goods list, show a Gold price of 0 and hide the promotion
    /// badge.
    /// </summary>
    private void SetCurrentGoods(Goods goods) {
        if (goods == null) {
            UIMainMenuTemplate t = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
            this.priceCtrl.SetCurrency(ClientServerCommon._CurrencyType.Gold, 0, t.CurrencyBorderTemplate);
            SetPromotionState(ClientServerCommon._PromotionType.Unkonw);
        }
        else {
            UIMainMenuTemplate t = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
            // The discounted price is truncated, e.g. Price 100 with Discount 0.85 shows 85.
            this.priceCtrl.SetCurrency(goods.CurrencyType, (int)(goods.Price * goods.Discount), t.CurrencyBorderTemplate);
            SetPromotionState(goods.PromotionType);
        }
    }

    public int IndexInPage {
        get {
            return this.indexInPage;
        }
        set {
            this.indexInPage = value;
        }
    }

    public bool Equipped {
        get {
            return this.equiped;
        }
        set {
            this.equiped = value;
            this.equippedCtrl.Hide(!this.equiped);
        }
    }

    public bool Locked {
        get {
            // True while the facade's unlock level is above the player's current level, e.g.
            // unlock level 20 for a level 15 player.
            return this.facade.Unlocklevel > PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level;
        }
    }

    public bool Owned {
        get {
            return this.owned;
        }
        set {
            this.owned = value;
            // Reloads the facade so the time text matches the new ownership.
            this.SetFacadeData(FacadeID);

            // The price is visible only when the facade is neither owned nor locked.
            this.priceCtrl.Hide(!(!this.owned && !this.Locked));
            UpdateLevelTextUI();
        }
    }

    public Vector3 TopLeft {
        get {
            // Converts the button's local corner into world space; BottomRight does the same for
            // the opposite corner.
            return this.borderButton.gameObject.transform.localToWorldMatrix.MultiplyPoint3x4(this.borderButton.TopLeft);
        }
    }

    public Vector3 BottomRight {
        get {
            return this.borderButton.gameObject.transform.localToWorldMatrix.MultiplyPoint3x4(this.borderButton.BottomRight);
        }
    }

    public void Initialize() {
        this.priceCtrl = new UIElemCurrencyBorder(this.priceObject);
        this.borderButton.Data = this;
    }

    /// <summary>
    /// Always returns true. It adopts the passed goodsList object itself and sorts it in place, so
    /// the caller sees the new order.
    /// </summary>
    public bool SetData(int facadeID, List<Goods> goodsList, bool owned) {
        this.goodsList.Clear();
        this.indexInPage = -1;

        this.equiped = false;

        // Reset before SetFacadeData. The real value is applied through the Owned setter at the
        // end, so its side effects run after the price is set.
        this.owned = false;
        this.SetFacadeData(facadeID);

        this.facadeIcon.SetData(this.FacadeID);

        this.goodsList = goodsList;
        this.goodsList.Sort(this.CompareGoods);
        this.SetCurrentGoods(goodsList.Count != 0 ? goodsList[0] : null);
        
        this.Owned = owned;
        
        return true;
    }

    /// <summary>
    /// 比较两个商品时长
    /// </summary>
    private int CompareGoods(Goods goods1, Goods goods2) {
        // Negative durations sort after all non-negative ones and compare equal to each other;
        // durations 7, -1, 3 sort as 3, 7, -1. Each goods needs at least one GoodsItem.
        if (goods1.GoodsItem[0].DurationTime < 0) {
            return goods2.GoodsItem[0].DurationTime < 0 ? 0 : 1;
        }
        else if (goods2.GoodsItem[0].DurationTime < 0) {
            return -1;
        }
        else {
            // Shorter durations sort first.
            return goods1.GoodsItem[0].DurationTime.CompareTo(goods2.GoodsItem[0].DurationTime);
        }
    }

    /// <summary>
    /// 返回出售价格
    /// </summary>
    public int GetSellPrice() {
        // Returns the same configured coin price for every facade, independent of this item.
        return ClientServerCommon.ConfigDatabase.facadeConfig.CoinSellPrice;
    }

    /// <summary>
    /// 设置打折信息
    /// </summary>
    private void SetPromotionState(int promotionType) {
        UIMainMenuTemplate t = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        // Unkonw hides both badge parts.
        if (promotionType == ClientServerCommon._PromotionType.Unkonw) {
            this.stateBorder.Hide(true);
            this.stateIcon.Hide(true);
        }
        else {
            this.stateBorder.Hide(false);
            this.stateIcon.Hide(false);

            // New, hot and discount promotions use the red border; every other promotion type uses
            // blugBorder.
            if (promotionType == ClientServerCommon._PromotionType.NewGoods ||
                promotionType == ClientServerCommon._PromotionType.HotGoods ||
                promotionType == ClientServerCommon._PromotionType.DiscountGoods) {
                UIUtility.CopyIcon(this.stateBorder, t.promotionBorderTemplate.redBorder);
            }
            else {
                UIUtility.CopyIcon(this.stateBorder, t.promotionBorderTemplate.blugBorder);
            }
            UIUtility.CopyIcon(this.stateIcon, t.promotionIconTemplate.GetByType(promotionType));
        }
    }

    /// <summary>
    /// 外观穿戴
    /// </summary>
    public void OnEuipedHandler(int facadeID) {
        // Called with the equipped facade's ID, so only the item whose ID matches shows the
        // equipped marker.
        this.Equipped = (this.facade.FacadeID == facadeID); 
    }
    
    /// <summary>
    /// load text
    /// </summary>
    private void UpdateLevelTextUI() {
        // Owned facades show "Lv N" followed by the localized owned label; others show only "Lv
        // N".
        this.levelTextCtrl.Text = this.Owned ?
                String.Format(
                "Lv " + this.facade.Level + " " + ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIMagicMirrorLeft", "UIMagicMirrorLeft_Text_Owened")) :
                String.Format("Lv " + this.facade.Level);
        if (this.Locked) {
            // Locked facades show the localized unlock text, formatted with the required level.
            this.ownTextCtrl.Text = String.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIMagicMirrorLeft", "UIMagicMirrorLeft_Text_UnLock"), this.facade.Unlocklevel);
        }
        else {
            this.ownTextCtrl.Text = string.Empty;
        }
    }

    private void SetFacadeData(int facadeID) {
        // getFacade looks the facade up in the player's data; a null result sends it to the
        // placeholder branch.
        this.facade = PlayerCache.Inst.MyPlayer.AvatarData.getFacade(facadeID);
        if (this.facade == null) {
            // Builds a placeholder with zero remain time and all equip flags false, then passes it
            // to PlayerCache.CalculateAttributes before its level fields are read.
            this.facade = new Facade();
            this.facade.FacadeID = facadeID;
            this.facade.IsEquipped = false;
            this.facade.IsDefault = false;
            this.facade.HasEquipped = false;
            this.facade.RemainTime = 0;
            PlayerCache.CalculateAttributes(this.facade);
        }

        // A negative RemainTime leaves the time text empty.
        if (this.facade.RemainTime >= 0) {
            // Once the facade has been equipped, the current UTC time, converted by
            // GameDefines.DateTimeToInt64, is subtracted from RemainTime; before that, RemainTime
            // is passed on unchanged.
            long remainTime = this.facade.HasEquipped ? (this.facade.RemainTime - GameDefines.DateTimeToInt64(DateTime.UtcNow)) : this.facade.RemainTime;
            this.timeTextCtrl.Text = PlayerCache.GetFacadeTimeString(remainTime, false);
        }
        else {
            this.timeTextCtrl.Text = string.Empty;
        }
    }
}
