/*
 * Holds quality icons and star sprites assigned in the inspector. SetQualityStar copies the
 * matching star icon onto a control and scales it from the template's reference size to the
 * caller's size.
 */
using UnityEngine;
using ClientServerCommon;

[System.Serializable]
public class UIElemQualityTemplate
{
    public UIButton unknown;

    public UIButton common;

    public UIButton good;

    public UIButton rare;

    public UIButton epic;

    public UIButton limited;

#region QualityStar

    /// <summary>
    /// Reference size the star icons are authored against. SetQualityStar divides by both values,
    /// so they must be non-zero.
    /// </summary>
    public float baseStarParentWidth;

    public float baseStarParentHeight;

    public AutoSpriteControlBase emptyStar;

    [System.Serializable]
    public class QualityStar
    {
        public AutoSpriteControlBase[] starIcon;
    }

    public QualityStar epicStar;

    public UIButton qualityStar;

    public void SetQualityStar(int qualityLevel, float baseWidth, float baseHeight, AutoSpriteControlBase control)
    {
	    if (control == null)
	    {
		    return;
	    }
        EquipmentConfig.QualitySetting qualitySetting = ConfigDatabase.equipmentConfig.GetQualitySettingByQualityLevel(qualityLevel);
        if (qualitySetting == null)
        {
            UIUtility.CopyIcon(control, emptyStar);
            return;
        }

        // Only Epic quality has a star set. Every other quality type, an unknown level or an empty
        // set gets emptyStar.
        QualityStar star = null;
        switch (qualitySetting.QualityType)
        {
            case EquipmentConfig._QualityType.Epic:
                star = epicStar;
                break;
            default:
                break;
        }
        if (star == null || star.starIcon.Length == 0)
        {
            UIUtility.CopyIcon(control, emptyStar);
            return;
        }

        // Position within the quality range: FromQualityLevel 10 and level 12 give index 2, and
        // with three icons level 15 is clamped to index 2.
        int index = qualityLevel - qualitySetting.FromQualityLevel;
        if (index >= star.starIcon.Length)
        {
            index = star.starIcon.Length - 1;
        }
        
        UIUtility.CopyIcon(control, star.starIcon[index]);
        control.SetSize(star.starIcon[index].width * baseWidth / baseStarParentWidth, star.starIcon[index].height * baseHeight / baseStarParentHeight);
    }

#endregion
}
