using UnityEngine;
using WeldaNix;
using WeldaNix.UI;

/// <summary>
/// 购买价格的货币图标
/// </summary>
public class UIElemDolorBorderTemplate : MonoBehaviour {
    public SpriteText contents;
    public UIBox baseBox;
}
