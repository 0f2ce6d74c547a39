/*
 * Fills one shop slot that either sells an item or, when the player already holds some of it, lets
 * the player use it. SetData looks up the goods' single item in the item and item description
 * configs. If either lookup fails the slot is hidden; otherwise it shows the icon and the bonus
 * text. It then searches the player's consumables. A positive stack shows its count and wires the
 * border button to the use method. Otherwise a price border is instantiated from the main menu
 * template and the button is wired to the purchase method. Release destroys that separately
 * instantiated price border.
 */
using System;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;
/// <summary>
/// 展示件购买使用
/// </summary>
[Serializable]
public class UIElemBuyUseItem {
    /// <summary>
    /// Set by SetData; it keeps the passed goods even when the slot ends up hidden.
    /// </summary>
    protected WeldaNix.ClientClass.Goods goods;
    /// <summary>
    /// Holds the player's stack only in use mode; it is null in purchase mode.
    /// </summary>
    protected WeldaNix.ClientClass.Consumable consumable;

    public GameObject parent;
    public UIElemGameIcon icon;
    public UIBox desc;
    public UIBox countText;
    public SpriteText useText;
    public GameObject priceBorder;
    /// <summary>
    /// Price border instantiated by the last purchase-mode SetData; destroyed by the next SetData
    /// and by Release.
    /// </summary>
    protected UIBox priceUI;
    public UIButton borderButton;

    protected string onPurchaseItemMethod;
    protected string onUseItemMethod;

    public UIElemBuyUseItem(GameObject parent, MonoBehaviour scriptWithMethodToInvoke, string onPurchaseItemMethod, string onUseItemMethod) {
    }

    public Goods Goods {
        get { return this.goods; }
    }

    public Consumable Consumable {
        get { return this.consumable; }
    }

    public void Release() {
        if (this.priceUI != null) {
            GameObject.Destroy(this.priceUI.gameObject);
        }
    }

    /// <summary>
    /// Each call rebuilds the whole slot, so the same element can be refreshed whenever the offered
    /// goods or the player's stock change.
    /// </summary>
    public void SetData(Goods goods, MonoBehaviour scriptWithMethodToInvoke, string onPurchaseItemMethod, string onUseItemMethod) {
        this.goods				= goods;
        this.parent				= this.parent;
        this.onPurchaseItemMethod	= onPurchaseItemMethod;
        this.onUseItemMethod		= onUseItemMethod;

        // The handler receives this element through Data and can read Goods or Consumable to tell
        // which action applies.
        this.borderButton.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        // Cleared first so that a slot hidden by the early return below invokes no handler.
        this.borderButton.methodToInvoke = string.Empty;
        this.borderButton.Data = this;

        ClientServerCommon.ItemConfig.Item itemConfig = null;
        ClientServerCommon.ItemDescConfig.Item itemDescConfig = null;

        // Only goods made of exactly one item are shown; null goods or multi-item goods leave
        // itemConfig null and hide the slot.
        if (this.goods != null && this.goods.GoodsItem.Count == 1) {
            itemConfig = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(this.goods.GoodsItem[0].ItemID);

            if (itemConfig != null) {
                itemDescConfig = ClientServerCommon.ConfigDatabase.itemDescConfig.GetItemByID(itemConfig.ID);
			}
        }
        if (itemConfig == null || itemDescConfig == null) {
            this.parent.SetActiveRecursively(false);
            return;
        }

        UIMainMenuTemplate template = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        this.parent.SetActiveRecursively(true);
        
        this.icon.SetData(itemDescConfig.AssetID);

        this.desc.Text = string.Empty;
		// Only these resource-granting types get a "+value" text, for example "+50" for Value 50;
		// every other type keeps the empty text.
		switch (itemConfig.Type) {
		case ClientServerCommon.ItemConfig.Item._Type.AddBattlePoint:
		case ClientServerCommon.ItemConfig.Item._Type.AddQuestPoint:
		case ClientServerCommon.ItemConfig.Item._Type.AddGold:
		case ClientServerCommon.ItemConfig.Item._Type.AddCoin:
		case ClientServerCommon.ItemConfig.Item._Type.AddFreeGold:
		case ClientServerCommon.ItemConfig.Item._Type.AddFreeCoin:
		case ClientServerCommon.ItemConfig.Item._Type.AddChatTimes:
			this.desc.Text = "+" + itemConfig.Value;
			break;
		}
        
        if (this.priceUI != null) {
            GameObject.Destroy(this.priceUI.gameObject);	// The price does not receive the parent's effect, thus manually delete it
        }

        // SearchConsumableItem returns -1 when the player has no entry for this item.
        int index = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(itemConfig.ID);

        // An entry whose Amount is 0 counts as not owned, so the slot falls through to purchase
        // mode.
        if (index != -1 && PlayerCache.Inst.MyPlayer.AvatarData.Consumables[index].Amount != 0) {
            this.consumable = PlayerCache.Inst.MyPlayer.AvatarData.Consumables[index];

            this.countText.Hide(false);
            this.countText.Text = this.consumable.Amount.ToString();

            this.useText.Hide(false);
            this.borderButton.methodToInvoke = onUseItemMethod;
        }
        else {
            this.consumable = null;

            this.countText.Hide(true);
            this.useText.Hide(true);

            GameObject borderObj = null;
            // Any currency other than Gold or Coin, including USD, CYN and Unknown, uses the Dolor
            // border template.
            switch (this.goods.CurrencyType) {
            case ClientServerCommon._CurrencyType.Gold:
                borderObj = (GameObject)GameObject.Instantiate(template.GoldBorderTemplate); 
                break;
            case ClientServerCommon._CurrencyType.Coin:
                borderObj = (GameObject)GameObject.Instantiate(template.CoinBorderTemplate);
                break;
            default:
                borderObj = (GameObject)GameObject.Instantiate(template.DolorBorderTemplate);
                break;
            }

            if (borderObj != null) {
                // Parents the new border under priceBorder with its local transform reset, so it
                // sits exactly at that anchor.
                ObjectUtility.AttachToParentAndResetLocalTrans(this.priceBorder.gameObject, borderObj.gameObject);

                // Example: Price 200 with Discount 0.75 gives 150.
                float finalPrice = goods.Price * goods.Discount;		// Calculate the price after discount

                this.priceUI = borderObj.GetComponent<UIBox>();
                switch (this.goods.CurrencyType) {
                case ClientServerCommon._CurrencyType.Gold:
                case ClientServerCommon._CurrencyType.Coin:
                    // The cast truncates toward zero, so 99.9 is shown as 99.
                    this.priceUI.Text = ((int)finalPrice).ToString();
                    break;
                case ClientServerCommon._CurrencyType.USD:
                    // The price is read in hundredths, so a final price of 499 is passed as 4.99
                    // to the localized USD pattern; CYN below works the same way.
                    this.priceUI.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIElemBuyUseItem", "UIElemBuyUseItem_USD"), finalPrice / 100.0f);
                    break;
                case ClientServerCommon._CurrencyType.CYN:
                    this.priceUI.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIElemBuyUseItem", "UIElemBuyUseItem_CYN"), finalPrice / 100.0f);
                    break;
                case ClientServerCommon._CurrencyType.Unknown:
                    // Unknown currency shows a localized free label instead of a number.
                    this.priceUI.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIElemBuyUseItem", "UIElemBuyUseItem_Free");
                    break;
                }
            }

            this.borderButton.methodToInvoke = onPurchaseItemMethod;
        }
    }
}
