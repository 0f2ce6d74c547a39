using UnityEngine;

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
            case (int)ClientServerCommon._PromotionType.NewGoods:
                return newGoods;
            case (int)ClientServerCommon._PromotionType.HotGoods:
                return hotGoods;
            case (int)ClientServerCommon._PromotionType.DiscountGoods:
                return discountGoods;
            case (int)ClientServerCommon._PromotionType.SaleTimeLimitGoods:
                return saleTimeLimitGoods;
        }
        return null;
    }
}
