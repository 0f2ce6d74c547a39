/*
 * Component that exposes the text and box of a dolor price border.
 */
using UnityEngine;
using WeldaNix;

/// <summary>
/// 购买价格的货币图标
/// </summary>
public class UIElemDolorBorderTemplate : MonoBehaviour {
    public SpriteText contents;
    public UIBox baseBox;
}
