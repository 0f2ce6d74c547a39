/*
 * Pop-up menu for a facade item, with one price row per goods offer, a sell button and the item's
 * attribute list. ShowMenu fills each PriceUI row from the item's goods list and routes row and
 * sell clicks to the caller's script. It then places the menu beside the item and shifts it
 * vertically back inside the magic mirror panel's border. Rows and the dialog store themselves in
 * their buttons' Data so that click handlers can get back to the goods or the facade item.
 */
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;
using System;

public class UIDlgMenuBorder : UIModule
{
    [Serializable]
    public class PriceUI
    {
        public UIButton goldCtrl;
        public UIButton coinCtrl;
        public UIButton borderButton;
        public Goods Goods {
            set { goods = value; }
            get { return goods; }
        }

        private Goods goods;

        public void Initialize()
        {
            // Lets a click handler reach this row, and through it the Goods, from the clicked
            // button's Data.
            borderButton.Data = this;
        }

        public void SetData(Goods goods, bool enable, MonoBehaviour methodScript)
        {
            this.goods = goods;

            // Both currency buttons are hidden first so that only the one for this goods' currency
            // shows; any other currency shows neither.
            goldCtrl.gameObject.SetActiveRecursively(false);
            coinCtrl.gameObject.SetActiveRecursively(false);

            borderButton.scriptWithMethodToInvoke = methodScript;

            switch (goods.CurrencyType)
            {
                case _CurrencyType.Gold:
                    goldCtrl.gameObject.SetActiveRecursively(true);
                    // The shown price is price times discount cut to an int, e.g. 99 with a
                    // discount of 0.8 gives 79.2, shown as 79.
                    goldCtrl.Text = ((int)(goods.Price * goods.Discount)).ToString();
                    break;

                case _CurrencyType.Coin:
                    coinCtrl.gameObject.SetActiveRecursively(true);
					coinCtrl.Text = ((int)(goods.Price * goods.Discount)).ToString();
                    break;
            }

            // The button text uses the first goods item's duration, so GoodsItem must not be
            // empty.
            borderButton.Text = PlayerCache.GetFacadeTimeString(goods.GoodsItem[0].DurationTime, true);
            borderButton.controlIsEnabled = enable;
        }
	}

	public PriceUI[] priceItems;
    public UIButton sellButton;
    public UIButton borderButton;
    
    private UIElemFacadeItem facadeItem;    
    public SpriteText attribTextCtrl;
    private Goods selectedGoods;
    
    public UIElemFacadeItem FacadeItem { get { return facadeItem; } }

    public UIDlgMenuBorder()
    {
    }

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        foreach (PriceUI p in priceItems)
            p.Initialize();

        // Sell clicks carry this dialog in Data so that the handler can read FacadeItem.
        sellButton.Data = this;

        return true;
    }

    public void ShowMenu(UIElemFacadeItem item, MonoBehaviour methodScript)
    {
        if (item == null)
        {
            Hide();
            return;
        }

        Show();

        facadeItem = item;
		
        for (int i = 0; i < priceItems.Length; i++)
        {
			// GoodList is indexed by row, so the item needs at least priceItems.Length goods. Rows
			// are enabled only while the remaining time is not negative and the item is either
			// owned or not locked.
			priceItems[i].SetData(item.GoodList[i], (item.Facade.RemainTime >= 0) && (item.Owned || !item.Locked), methodScript);
        }

		// Only owned facades that are not the default one can be sold.
		sellButton.controlIsEnabled = item.Owned && !item.Facade.IsDefault;
        sellButton.scriptWithMethodToInvoke = methodScript;

        //attribText
        string description = string.Empty;
        foreach (var attrib in item.Facade.Attributes)
        {
            description += string.Format("{0} : {1}\n", TypeNameContainer<AvatarAttributeType>.GetDisplayNameByType(attrib.Type), GetAttributeValueString((int)attrib.DisplayValue));
        }
        attribTextCtrl.Text = description;

		Vector3 pos = Vector3.zero;

        // Items at even page indexes get the menu on their right and odd ones on their left, with
        // the center offset by half the menu's scaled width so its edge meets the item's.
        if (item.IndexInPage % 2 == 0)
        {
            pos.x = item.BottomRight.x + borderButton.width / 2 * borderButton.gameObject.transform.lossyScale.x;
        }
        else
        {
            pos.x = item.TopLeft.x - borderButton.width / 2 * borderButton.gameObject.transform.lossyScale.x;
        }
        
        pos.y = item.transform.position.y;
        pos.z = borderButton.transform.position.z;
        borderButton.transform.position = pos;

        UIPnlMagicMirror magicMirror = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlMagicMirror>();

        // Menu and panel corners are converted to world space so that they can be compared
        // directly.
        Vector3 borTopLeft   = borderButton.transform.localToWorldMatrix.MultiplyPoint3x4(borderButton.TopLeft);
        Vector3 borBottomRight = borderButton.transform.localToWorldMatrix.MultiplyPoint3x4(borderButton.BottomRight);
        Vector3 panelTopLeft = magicMirror.panelBorder.transform.localToWorldMatrix.MultiplyPoint3x4(magicMirror.panelBorder.TopLeft);
        Vector3 panelBottomRight = magicMirror.panelBorder.transform.localToWorldMatrix.MultiplyPoint3x4(magicMirror.panelBorder.BottomRight);

        // If the top sticks out above the panel, the menu moves down by the overflow, e.g. a top
        // of 120 against a panel top of 100 moves it down 20. Otherwise it moves up if the bottom
        // falls below the panel, and only one side is ever corrected.
        if (borTopLeft.y > panelTopLeft.y)
        {
            pos = borderButton.gameObject.transform.position;
            pos.y -= borTopLeft.y - panelTopLeft.y;

            borderButton.transform.position = pos;
        }
        else if (borBottomRight.y < panelBottomRight.y)
        {
            pos = borderButton.gameObject.transform.position;
            pos.y += panelBottomRight.y - borBottomRight.y;

            borderButton.transform.position = pos;
        }
    }

    private string GetAttributeValueString(int value)
    {
        // Zero and positive values get a plus sign in green, while negatives keep their own minus
        // sign in red; both end by switching back to white.
        if (value >= 0)
        {
            return string.Format("{0}+{1}{2}", GameDefines.txColorAttGreen, value, GameDefines.txColorWhite);
        }
        else
        {
            return string.Format("{0}{1}{2}", GameDefines.txColorAttRed, value, GameDefines.txColorWhite);
        }
    }
}
