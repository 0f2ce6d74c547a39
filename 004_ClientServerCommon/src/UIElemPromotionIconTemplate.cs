using UnityEngine;
using ClientServer;

[System.Serializable]
public class UIElemPromotionIconTemplate
{
    public UIBox newGoods;

    public UIBox hotGoods;

    public UIBox discountGoods;

    public UIBox saleTimeLimitGoods;

    /// <summary>
    /// Returns null for an unknown promotion type, so callers must handle that case.
    /// </summary>
    public UIBox GetByType(int promotionType)
    {
        switch (promotionType)
        {
            case (int)GoodsDefines.PromotionType.Pkt_New:
                return newGoods;
            case (int)GoodsDefines.PromotionType.Pkt_Hot:
                return hotGoods;
            case (int)GoodsDefines.PromotionType.Pkt_Discount:
                return discountGoods;
            case (int)GoodsDefines.PromotionType.Pkt_ReducedPriceLimitedTime:
                return saleTimeLimitGoods;
        }
        return null;
    }
}
