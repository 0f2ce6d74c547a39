/*
 * Holds only inspector-assigned references for a dialog: a weapon name label, five icon buttons,
 * four UIElemBuyUseItem borders and a weapon icon border, with no behaviour of its own.
 */
using UnityEngine;
using WeldaNix;
using ClientServerCommon;

public class UIDlgSharpWeapon : UIModule
{
    public SpriteText weaponName;
    public UIButton SharpIcon1;
    public UIButton SharpIcon2;
    public UIButton SharpIcon3;
    public UIButton SharpIcon4;
    public UIButton SharpIcon5;
    public UIElemBuyUseItem ItemBorder1;
    public UIElemBuyUseItem ItemBorder2;
    public UIElemBuyUseItem ItemBorder3;
    public UIElemBuyUseItem ItemBorder4;
    public GameObject weaponIconBorder;
}
