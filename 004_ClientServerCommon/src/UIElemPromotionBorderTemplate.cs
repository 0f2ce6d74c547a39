/*
 * Serializable pair of red and blue border boxes assigned in the inspector.
 */
using UnityEngine;

[System.Serializable]
public class UIElemPromotionBorderTemplate
{
    public UIBox redBorder;

    public UIBox blugBorder;
}
