/*
 * Shows one weapon in a selectable list. SetData looks up the weapon's item description and
 * equipment config, then fills the icon, the coloured name, the quality label and the level. It
 * also wires both border buttons to the same select callback with the row as Data. SetSelectState
 * then swaps between the normal and selected border pairs by comparing Guids, and RefreshBaseData
 * re-reads the labels after the weapon changes.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using System;
using ClientServerCommon;

public class UIElemSimpleListItem : MonoBehaviour 
{
    private int         equipmentType;

    private Weapon      weapon;

    public  UIButton borderButton;

    public  UIBox borderTilte;

    public  UIButton borderButtonSelected;

    public  UIBox selectedTitle;

    public  SpriteText  name;

    public  UIBox equipedBx;

    public  UIElemWeaponIcon  weaponIcon;

    public  UIBox levelValue;

    public  SpriteText qualityType;

    /// <summary>
    /// Returns false without touching any UI when either config lookup fails, although the weapon
    /// is already stored by then.
    /// </summary>
    public bool SetData(   
        Weapon       weapon,
        bool         equiped,
        MonoBehaviour scriptWithMethodToInvoke,
        string       selectMethod,
        string       clickIconMethod)
    {
        UIMainMenuTemplate uiMainMenuTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        this.weapon     = weapon;
        ItemDescConfig.Item weaponDesc
                        = ConfigDatabase.itemDescConfig.GetItemByID(weapon.WeaponID);

        EquipmentConfig.Equipment equipmentCfg  
                        = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);

        if (equipmentCfg == null || weaponDesc == null)
            return false;

        equipmentType   = equipmentCfg.EquipmentType;

        weaponIcon.SetData(weapon, uiMainMenuTemplate.QualityTemplate);
        equipedBx.Hide(!equiped);
        // The quality colour tag comes before the localized name, so the whole name is drawn in
        // the weapon's quality colour.
        name.Text       = string.Format("{0}{1}",GameDefines.GetWeaponQuailtyColorTag(ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel).QualityType),
                                      ConfigDatabase.stringsConfig.GetString(
                                      GameDefines.strBlkWeaponDesc,
                                      weaponDesc.Name));

        // This label reuses the same colour tag, followed by the quality level's display name.
        qualityType.Text = GameDefines.GetWeaponQuailtyColorTag(ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel).QualityType) + GameDefines.GetNameByQualityLevel(weapon.QualityLevel);
        levelValue.Text = weapon.Level.ToString();

        this.borderButton.methodToInvoke                     = selectMethod;
        this.borderButton.scriptWithMethodToInvoke           = scriptWithMethodToInvoke;
        this.borderButton.Data                               = this;

        this.borderButtonSelected.methodToInvoke = selectMethod;
        this.borderButtonSelected.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        this.borderButtonSelected.Data = this;

        // Every SetData resets the row to the unselected look; call SetSelectState afterwards to
        // mark the chosen weapon.
        this.borderButton.Hide(false);
        this.borderTilte.Hide(false);

        this.borderButtonSelected.Hide(true);
        this.selectedTitle.Hide(true);

        return true;
    }

    /// <summary>
    /// Must follow a successful SetData, because it reads the stored weapon and does not check the
    /// config lookups for null.
    /// </summary>
    public void RefreshBaseData()
    {
        UIMainMenuTemplate uiMainMenuTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        //名称
        ItemDescConfig.Item weaponDesc
                        = ConfigDatabase.itemDescConfig.GetItemByID(weapon.WeaponID);

        EquipmentConfig.Equipment equipmentCfg
                        = ConfigDatabase.equipmentConfig.GetEquipmentByID(weapon.WeaponID);

        equipmentType = equipmentCfg.EquipmentType;

        weaponIcon.SetData(weapon, uiMainMenuTemplate.QualityTemplate);

        name.Text = string.Format("{0}{1}", GameDefines.GetWeaponQuailtyColorTag(ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel).QualityType),
                                       ConfigDatabase.stringsConfig.GetString(
                                       GameDefines.strBlkWeaponDesc,
                                       weaponDesc.Name));

        qualityType.Text    = GameDefines.GetWeaponQuailtyColorTag(ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(weapon.QualityLevel).QualityType) + GameDefines.GetNameByQualityLevel(weapon.QualityLevel);
        levelValue.Text     = weapon.Level.ToString();
    }

    /// <summary>
    /// Maps type IDs 1 to 6 to fixed names such as "Light" or "Bow"; any other ID gives an empty
    /// string.
    /// </summary>
    public string GetWeaponTypeStringByTypeID(
        int typeID)
    {
        string weaponType = string.Empty;
        switch (typeID)
        {
            case 1:
                weaponType = "Light";
                break;
            case 2:
                weaponType = "Heavy";
                break;
            case 3:
                weaponType = "Dart";
                break;
            case 4:
                weaponType = "DualWield";
                break;
            case 5:
                weaponType = "Bow";
                break;
            case 6:
                weaponType = "Special";
                break;
        }
        return weaponType;
    }

    /// <summary>
    /// Exactly one pair is visible at a time: a matching Guid shows the selected button and title,
    /// and any other Guid shows the normal pair.
    /// </summary>
    public void SetSelectState(Guid ID)
    {
        borderButton.Hide(weapon.Guid == ID);
        borderTilte.Hide(weapon.Guid == ID);

        borderButtonSelected.Hide(weapon.Guid != ID);
        selectedTitle.Hide(weapon.Guid != ID);
    }

    public Weapon Weapon
    {
        get
        {
            return weapon;
        }
    }
}
