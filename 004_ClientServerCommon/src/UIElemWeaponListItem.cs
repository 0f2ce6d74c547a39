/*
 * Fills one weapon row of a list from a Weapon and config lookups, and sends clicks on its three
 * buttons to a script the caller supplies. SetData writes the icon, name, level and quality text.
 * It gives every button the same target script, with the row itself as Data, so the handler can
 * read Weapon back. SetEquiped chooses which of the two state buttons is visible.
 * ChangeEquipmentHandler can then disable the unequipped row's button when that kind of equipment
 * has no free slot.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIElemWeaponListItem: MonoBehaviour
{
    private Weapon weapon;
    private bool equiped;
    public UIButton borderButton;
    public UIBox name;
    public UIBox equipedIcon;
    public UIElemWeaponIcon weaponIcon;
    public UIBox levelValue;
    public UIBox quailtyValue;
    public UIButton stateButton;
    public UIButton stateButton2;
    /// <summary>
    /// Both state buttons are re-enabled before SetEquiped, so a row that ChangeEquipmentHandler
    /// disabled earlier becomes clickable again when it is refilled. stateButton carries the
    /// equipped-weapon text and stateButton2 the unequipped text, but both call selectMethod.
    /// </summary>
    public void SetData(Weapon weapon, bool equiped, string selectBtnTextOnEquipedWpn, string selectBtnTextOnUnequipedWpn, MonoBehaviour scriptWithMethodToInvoke, string selectMethod, string statusMethod)
    {
        UIMainMenuTemplate mmt = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        this.weapon = weapon;

        var itemDesc = ClientServerCommon.ConfigDatabase.itemDescConfig.GetItemByID(weapon.WeaponID);

        weaponIcon.SetData(weapon, mmt.QualityTemplate);
        stateButton2.controlIsEnabled = true;
        stateButton.controlIsEnabled = true;
        SetEquiped(equiped);

        name.Text = string.Format("{0}{1:S}", UIUtility.GetTextColorTag(GameDefines.colorWpnNameOrange), ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkWeaponDesc, itemDesc.Name));
        levelValue.Text = weapon.Level.ToString();

        ClientServerCommon.EquipmentConfig.QualitySetting qs = ClientServerCommon.ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel);
        quailtyValue.Text = GameDefines.GetWeaponQuailtyColorTag(qs.QualityType) + GameDefines.GetNameByQualityLevel(weapon.QualityLevel);

        borderButton.methodToInvoke = statusMethod;
        borderButton.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        borderButton.Data = this;

        stateButton.Text = selectBtnTextOnEquipedWpn;
        stateButton.methodToInvoke = selectMethod;
        stateButton.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        stateButton.Data = this;

        stateButton2.Text = selectBtnTextOnUnequipedWpn;
        stateButton2.methodToInvoke = selectMethod;
        stateButton2.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        stateButton2.Data = this;
    }

    /// <summary>
    /// Only rows for unequipped weapons react: passing true (slots full) disables stateButton2, and
    /// passing false re-enables it. An equipped row's button is left as it is.
    /// </summary>
    private void EquipedWeaponFullHandlerImpl(bool enabled)
    {
        if (!equiped)
        {
            stateButton2.controlIsEnabled = !enabled;
        }
    }

    /// <summary>
    /// Weapons count against MaxWeaponSlotCount: with a maximum of 3 and 3 weapons equipped, the
    /// select button is disabled. Any other equipment type counts as full as soon as one item of
    /// that type is equipped.
    /// </summary>
    public void ChangeEquipmentHandler()
    {
        int type = ClientServerCommon.ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID).EquipmentType;
        if (type == ClientServerCommon.EquipmentConfig._EquipmentType.Weapon)
        {
            if (PlayerCache.Inst.GetEquippedWeapons().Count >= ClientServerCommon.ConfigDatabase.equipmentConfig.MaxWeaponSlotCount)
            {
                EquipedWeaponFullHandlerImpl(true);
            }
            else
            {
                EquipedWeaponFullHandlerImpl(false);
            }
        }
        else
        {
            if (PlayerCache.Inst.HasEquippedEquipmentType(type))
            {
                EquipedWeaponFullHandlerImpl(true);
            }
            else
            {
                EquipedWeaponFullHandlerImpl(false);
            }
        }
    }

    /// <summary>
    /// Keeps the icon and the two buttons opposite to each other: equipped shows the icon and
    /// stateButton, and unequipped shows only stateButton2.
    /// </summary>
    public void SetEquiped(bool tf)
    {
        equipedIcon.Hide(!tf);
        equiped = tf;
        stateButton.Hide(!tf);
        stateButton2.Hide(tf);
    }

    public Weapon Weapon
    {
        get { return weapon; }
    }
};
