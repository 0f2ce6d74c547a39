/*
 * Draws an equipment icon: a border styled from a quality template, the equipment's icon texture
 * and optional quality stars. SetData with a Weapon, or with nothing, narrows to SetData by ID and
 * quality level, which subclasses override. ID 0 shows the unknown look and disables the border
 * button. Textures come from the icon manager, and OnDestroy releases the border's material back
 * to it.
 */
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using WeldaNix;

[AddComponentMenu("Game/UI Element/Equipment Icon")]
public class UIElemWeaponIcon : MonoBehaviour 
{
    public AutoSpriteControlBase border;

    public AutoSpriteControlBase weaponIcon;

    public UIButton qualityStarIcon;

    private Weapon equipment;

    public Weapon Equipment
    {
        get { return equipment; }
        set { equipment = value; }
    }

    /// <summary>
    /// When a script is given, border must be a UIButton, because the cast result is used without a
    /// check; either way the button starts disabled.
    /// </summary>
    public virtual void Initialize(MonoBehaviour scripWithMethod, string method)
    {
        if (scripWithMethod != null)
        {
            // Set button callback.
            UIButton btn                    = border as UIButton;
            btn.scriptWithMethodToInvoke    = scripWithMethod;
            btn.methodToInvoke              = method;
            btn.Data                        = this;
        }
        
        // By default disable button.
        EnableButton(false);
    }

    void OnDestroy()
    {
        SysIconManger iconManager = GameMain.Inst.GetSysModule<SysIconManger>();

        if (iconManager != null)
        {
            iconManager.ReleaseIcon(border.renderer.sharedMaterial);
        }
    }

    /// <summary>
    /// Binds the empty state: ID 0 with quality level -1.
    /// </summary>
    public void SetData(UIElemQualityTemplate qualityTemp)
    {
        this.SetData(0, -1, qualityTemp);
    }

    public void SetData(Weapon equipment, UIElemQualityTemplate qualityTemp)
    {
        this.equipment              = equipment;
        if (equipment != null)
        {
            this.SetData(this.equipment.WeaponID, this.equipment.QualityLevel, qualityTemp);
        }
        else
        {
            this.SetData(qualityTemp);
        }
    }

    public virtual void SetData(int equipmentID, int qualityLevel, UIElemQualityTemplate qualityTemp)
    {
        ClientServerCommon.EquipmentConfig.QualitySetting qualitySet = ClientServerCommon.ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(qualityLevel);

        // A missing quality setting gives 9, which falls to the default case and uses the unknown
        // border.
        int qualityType     = (qualitySet != null ? (int)qualitySet.QualityType : 9);

        EnableButton(equipmentID != 0);

        // ID 0 leaves the border button disabled and passes -1 to SetQuality for the stars.
        if (equipmentID == 0)
        {
            // Unknown icon.
            UIUtility.CopyIcon(border, qualityTemp.unknown);

            weaponIcon.Hide(true);

            SetQuality(-1);
        }
        else
        {
            switch (qualityType)
            {
                case 0:
                    UIUtility.CopyIcon(border, qualityTemp.common);
                    break;
                case 1:
                    UIUtility.CopyIcon(border, qualityTemp.good);
                    break;
                case 2:
                    UIUtility.CopyIcon(border, qualityTemp.rare);
                    break;
                case 3:
                    UIUtility.CopyIcon(border, qualityTemp.epic);
                    break;
                case 4:
                    UIUtility.CopyIcon(border, qualityTemp.limited);
                    break;
                default:
                    UIUtility.CopyIcon(border, qualityTemp.unknown);
                    break;
            }

            SetQuality(qualityLevel);
            weaponIcon.Hide(false);
            border.Hide(false);

            // The item description is used without a null check, so equipmentID must exist in the
            // item config.
            ItemDescConfig.Item weaponDesc = ConfigDatabase.itemDescConfig.GetItemByID(equipmentID);

            GameMain.Inst.GetSysModule<SysIconManger>().SetupControlIcon(weaponIcon, weaponDesc.IconTexture, weaponDesc.IconPos);
        }
    }

    /// <summary>
    /// Runs the border's Start first if it has not started yet; a border that is not a UIButton
    /// keeps its enabled state.
    /// </summary>
    private void EnableButton(bool enable)
    {
        if(!border.Started)
        {
            border.Start();
        }
        
        UIButton btn = border as UIButton;
        if (btn != null)
        {
            btn.controlIsEnabled = enable;
        }
    }

    /// <summary>
    /// Hides the border and the icon; the quality stars are not touched.
    /// </summary>
    public void Hide()
    {
        if(!border.Started)
        {
            border.Start();
        }
        border.Hide(true);
        weaponIcon.Hide(true);
    }

    /// <summary>
    /// Does nothing without a star icon; otherwise the shared quality template draws stars for the
    /// level, sized to the border's width and height.
    /// </summary>
    private void SetQuality(int qualityLevel)
    {
        if (qualityStarIcon == null)
            return;
        UIMainMenuTemplate uiMainMenuTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        uiMainMenuTemplate.QualityTemplate.SetQualityStar(qualityLevel, border.width, border.height, qualityStarIcon);
    }
}
