/*
 * Holds shared UI template references in public fields for other modules to read. For example,
 * UIElemWeaponListItem passes QualityTemplate to its weapon icon. Initialize adds nothing beyond
 * the base module.
 */
using UnityEngine;

public class UIMainMenuTemplate : UIModule
{
    public UIElemQualityTemplate QualityTemplate;
    public AutoSpriteControlBase EmptySlotTemplate;
    public UIElemCurrencyBorderTemplate CurrencyBorderTemplate;
    public UIElemCurrencyIconTemplate CurrencyIconTemplate;
    public GameObject GoldBorderTemplate;
    public GameObject CoinBorderTemplate;
    public GameObject DolorBorderTemplate;
    public UIElemRankIconTemplate RankIconTemplate;
    public UIElemAvatarIconBorderTemplate AvatarIconBorderTemplate;
    public UIElemPromotionIconTemplate promotionIconTemplate;
    public UIElemPromotionBorderTemplate promotionBorderTemplate;
    public UIElemTextTemplate textTemplate;
    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        return true;
    }
};
