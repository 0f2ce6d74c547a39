/*
 * Binds a shop entry: the item's localized name and description, its icon, a count badge and the
 * discounted price drawn through a currency border built on priceBorder. The button keeps the
 * Goods for the tap handler.
 */
using UnityEngine;
using ClientServerCommon;
using WeldaNix.ClientClass;
using WeldaNix;

public class UIElemShopListItem : MonoBehaviour 
{
    public UIBox titleCtrl;
    
    public UIElemGameIcon icon;

    public UIBox itemCount;

    public UIBox desc;

    public GameObject priceBorder;

    public UIButton button;

    public void SetData(
       ItemDescConfig.Item itemDescCfg,
       Goods               goods)
    {
        UIMainMenuTemplate uiMainMenuTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        titleCtrl.Text              = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, itemDescCfg.Name);

        icon.SetData(itemDescCfg.AssetID);

        // Only the first goods item is read, so GoodsItem must hold at least one entry; a count of
        // one hides the badge.
        if (goods.GoodsItem[0].Count > 1)
        {
            itemCount.Hide(false);
            itemCount.Text  = goods.GoodsItem[0].Count.ToString();
        }
        else
        {
            itemCount.Hide(true);
        }

        desc.Text                   = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, itemDescCfg.Desc);

        UIElemCurrencyBorder currencyBorder
                = new UIElemCurrencyBorder(priceBorder);

        // The int cast truncates the price: 99 × 0.5 gives 49.5, which is shown as 49.
        currencyBorder.SetCurrency(goods.CurrencyType, (int)(goods.Price * goods.Discount), uiMainMenuTemplate.CurrencyBorderTemplate);

        button.data                 = goods;
    }
}
