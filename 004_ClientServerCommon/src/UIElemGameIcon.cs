/*
 * Shows an item icon on a border control and can route clicks on it. SetData resolves an item ID
 * to an icon texture and position through the config tables and passes them to SysIconManger, or
 * copies the empty-slot template for ID 0. OnDestroy hands the border's material back to that
 * manager.
 */
using UnityEngine;
using WeldaNix;
using ClientServerCommon;

[AddComponentMenu("Game/UI Element/Game Icon")]
public class UIElemGameIcon : MonoBehaviour
{
    //init & show
    public AutoSpriteControlBase border;

    //user data
    private System.Object data;

    //data
    private int itemID;
    public System.Object Data
    {
        get
        {
            return this.data;
        }
        set
        {
            this.data = value;
        }
    }

    public int ItemID
    {
        get
        {
            return itemID;
        }
    }

    /// <summary>
    /// Only a UIButton border gets the click target, and it receives this icon as Data; other
    /// border types are left alone.
    /// </summary>
    public void Initialize(MonoBehaviour scripWithMethod, string method)
    {
        if (border is UIButton)
        {
            UIButton button = border as UIButton;
            button.scriptWithMethodToInvoke = scripWithMethod;
            button.methodToInvoke = method;
            button.Data = this;
        }
    }

    void OnDestroy()
    {
        SysIconManger mgr = GameMain.Inst.GetSysModule<SysIconManger>();
        if (mgr != null)
        {
            mgr.ReleaseIcon(border.renderer.sharedMaterial);
        }
    }
   
    public void SetData(int itemID)
    {
        this.itemID = itemID;
        border.Data = this;

        // ID 0 disables the button and shows the main menu's empty slot template instead of an
        // item icon.
        this.EnableButton(itemID != 0);
        if (itemID != 0)
        {
            // An ID missing from the description table is tried as an item config ID whose Value
            // is the description ID. If either lookup fails the method returns and the border
            // keeps its previous icon.
            ItemDescConfig.Item item = ConfigDatabase.itemDescConfig.GetItemByID(itemID);
            if (item == null)
            {
                ItemConfig.Item item2 = ConfigDatabase.itemConfig.GetItemByID(itemID);
                if (item2 == null)
                {
                    return;
                }
                item = ConfigDatabase.itemDescConfig.GetItemByID(item2.Value);
                if (item == null)
                {
                    return;
                }
            }

            GameMain.Inst.GetSysModule<SysIconManger>().SetupControlIcon(border, item.IconTexture, item.IconPos);
        }
        else
        {
            UIUtility.CopyIcon(border, GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>().EmptySlotTemplate);
        }
    }

    /// <summary>
    /// Runs the border's Start first if it has not run yet, then sets the enabled flag, but only on
    /// UIButton borders.
    /// </summary>
    private void EnableButton(bool enable)
    {
        if (!border.Started)
        {
            border.Start();
        }

        UIButton button = border as UIButton;
        if (button != null)
        {
            button.controlIsEnabled = enable;
        }
    }

    public bool IsHidden()
    {
        return border.IsHidden();
    }

    public virtual void Hide(bool tf)
    {
        border.Hide(tf);
    }

    /// <summary>
    /// Non-button borders are left unchanged and a warning is logged.
    /// </summary>
    public void SetEnabled(bool enabled)
    {
        if (border is UIButton)
        {
            border.controlIsEnabled = enabled;
        }
        else
        {
            Debug.Log("Warning ,boarder is not button");
        }
    }
}
