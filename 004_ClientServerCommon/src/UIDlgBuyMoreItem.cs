/*
 * Dialog for an item the player lacks. ShowDialog returns without showing if the item has no
 * config or description entry. Otherwise it names the item in the title and message and shows its
 * icon. It remembers the first single-item goods that yields this item, so OnBuyMoreItem can open
 * the purchase confirmation for it.
 */
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// 道具不足时弹出的协助购买窗口
/// </summary>
public class UIDlgBuyMoreItem : UIModule
{
    public UIBox titleCtrl;
    public SpriteText messageCtrl;
    public UIElemGameIcon iconCtrl;

    // 当playerCache内的Goods列表内有一项能生产此道具的Goods时候，实例赋值给此变量。
    // 在玩家按购买道具按钮时，调通过goodsForItem开启弹出购买金币或神石的窗口。
    Goods goodsForItem = null;

    /// <summary>
    /// 显示购买界面
    /// </summary>
    /// <param name="itemID"></param>
    public void ShowDialog(int itemID)
    {
        ItemConfig.Item item_con = ConfigDatabase.itemConfig.GetItemByID(itemID);
        if (item_con == null)
        {
            return;
        }

        ItemDescConfig.Item descConfig = null;
        descConfig = ConfigDatabase.itemDescConfig.GetItemByID(itemID);

        if (descConfig == null)
        {
            return;
        }


        Show();

        // Reset so a match from an earlier item is not reused.
        goodsForItem = null;
        // Search for playerCache.
        foreach (Goods goods in PlayerCache.Inst.GoodsList)
        {
            // Goods bundling more than one item are skipped, so only a direct one-item match
            // counts.
            if (goods.GoodsItem.Count != 1)
                continue;
            if (goods.GoodsItem[0].ItemID == itemID)
            {
                goodsForItem = goods;
                break;
            }
        }

        titleCtrl.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgButMoreItem,
            "UIDlgBuyMoreItem_Text_title"), ConfigDatabase.stringsConfig.GetString(
            GameDefines.strBlkItemDesc, descConfig.Name));

        messageCtrl.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgButMoreItem,
                        "UIDlgBuyMoreItem_Text_contenets"), ConfigDatabase.stringsConfig.GetString(
                                GameDefines.strBlkItemDesc, descConfig.Name));
        iconCtrl.SetData(itemID);
    }

    private void OnClose(UIButton button)
    {
        Hide();
    }

    /// <summary>
    /// 购买其它商品方式
    /// </summary>
    /// <param name="button"></param>
    private void OnBuyMoreItem(UIButton button)
    {
        Hide();

        // Call to the PuchaseConfirm UI and Simulate to quick buy this good.
        if (goodsForItem != null)
        {
            // With no matching goods, the button only hides the dialog.
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPurchaseConfirm>().ShowSingleGoodsDialog(goodsForItem.GoodsID);
        }
    }
}
