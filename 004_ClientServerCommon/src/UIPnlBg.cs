/*
 * Background panel whose Show and Hide only defer to the base UIModule.
 */
using WeldaNix;
using UnityEngine;
/// <summary>
/// Description: 背景面板 类.<br/>
/// </summary>
public class UIPnlBg : UIModule
{
    override public bool Show()
    {
        if (!base.Show())
            return false;

        return true;
    }

    override public void Hide()
    {
        base.Hide();
    }
}
