/*
 * One cell of a weapon collection book. SetData wires the border button to the callback with the
 * cell as Data, and SetWeaponIcon binds a weapon ID. SetUnlocked toggles the icon's enabled look,
 * and SetSelected disables the border while the cell is selected.
 */
using UnityEngine;
using WeldaNix;
using ClientServerCommon;

public class UIElemWeaponBookItem : MonoBehaviour 
{
    private int weaponID;

    private bool unlocked;

    public UIButton borderBtn;

    public UIButton weaponIcon;

    public void SetData(MonoBehaviour script, string method)
    {
        this.borderBtn.scriptWithMethodToInvoke     = script;
        this.borderBtn.methodToInvoke               = method;
        this.borderBtn.Data                         = this;

        // The icon starts disabled (the locked look), and taps go to the border button.
        weaponIcon.controlIsEnabled                 = false;
    }

    public void SetUnlocked(bool unlocked)
    {
        this.unlocked                               = unlocked;

        // The icon is enabled only once unlocked, so locked entries get the disabled look.
        weaponIcon.controlIsEnabled                 = unlocked;
    }

    public void SetSelected(bool selected)
    {
        borderBtn.controlIsEnabled                  = !selected;
    }

    public void SetWeaponIcon(int weaponID)
    {
        this.weaponID                               = weaponID;

        // ID 0 marks an empty cell: both buttons are hidden and no icon is loaded.
        borderBtn.Hide(weaponID == 0);
        weaponIcon.Hide(weaponID == 0);

        if (weaponID != 0)
        {
            SysIconManger iconManager               = GameMain.Inst.GetSysModule<SysIconManger>();

            ItemDescConfig.Item weaponDesc = ConfigDatabase.itemDescConfig.GetItemByID(weaponID);

            // An ID missing from the item config leaves the cell visible with whatever icon it had
            // before.
            if (weaponDesc != null)
            {
                iconManager.SetupControlIcon(weaponIcon, weaponDesc.IconTexture, weaponDesc.IconPos);
            }
        }
    }

    public int WeaponID
    {
        get { return weaponID; }
    }

    public bool Unlocked
    {
        get { return unlocked; }
    }
}
