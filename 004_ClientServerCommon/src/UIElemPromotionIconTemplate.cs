/*
 * Serializable set of promotion badge boxes assigned in the inspector, with GetByType picking one
 * by promotion type.
 */
using UnityEngine;

[System.Serializable]
public class UIElemPromotionIconTemplate
{
    public UIBox newGoods;

    public UIBox hotGoods;

    public UIBox discountGoods;

    public UIBox saleTimeLimitGoods;

    /// <summary>
    /// Returns null for any promotion type other than the four listed, so callers must check the
    /// result before using the box.
    /// </summary>
    public UIBox GetByType(int promotionType)
    {
        switch (promotionType)
        {
            case ClientServerCommon._PromotionType.NewGoods:
                return newGoods;
            case ClientServerCommon._PromotionType.HotGoods:
                return hotGoods;
            case ClientServerCommon._PromotionType.DiscountGoods:
                return discountGoods;
            case ClientServerCommon._PromotionType.SaleTimeLimitGoods:
                return saleTimeLimitGoods;
        }
        return null;
    }
}
