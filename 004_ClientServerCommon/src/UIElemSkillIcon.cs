/*
 * Extends the game icon with a level label, an optional lock overlay and an optional
 * combine-effect overlay, all of which are hidden or shown together with the icon.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

[AddComponentMenu("Game/UI Element/Skill Icon")]
public class UIElemSkillIcon : UIElemGameIcon 
{
    public SpriteText   levelCtrl;

    public UIButton     lockIcon;

    public UIButton activeIcon;

    /// <summary>
    /// Reads as locked only when a lock icon exists and is visible; setting the value without a
    /// lock icon does nothing.
    /// </summary>
    public bool Locked 
    {
        get 
        { 
            return lockIcon != null && !lockIcon.IsHidden(); 
        }

        set 
        {
            if (lockIcon != null) 
            {
                lockIcon.Hide(!value);
            }
        }
    }

    public void ActiveCombineEffect(bool active)
    {
        if (activeIcon != null)
        {
            activeIcon.Hide(!active);
        }
    }

    public void SetData(Skill skill)
    {
        SetData(skill, false);
    }

    /// <summary>
    /// A null skill binds ID 0 and clears the level. Otherwise level 5 shows as "LV05" and 123 as
    /// "LV123". Both paths turn the combine effect off.
    /// </summary>
    public void SetData(Skill skill, bool locked) 
    {
        this.Data               = skill;
        if (skill != null)
        {
            SetData(skill.SkillID);
            levelCtrl.Text      = "LV" + skill.Level.ToString("D2");

            Locked              = locked;
            ActiveCombineEffect(false);
        }
        else
        {
            SetData(0);
            levelCtrl.Text      = string.Empty;
            Locked              = false;
            ActiveCombineEffect(false);
        }
    }

    public override void Hide(bool tf)
    {
        base.Hide(tf);

        this.levelCtrl.Hide(tf);

        if (this.lockIcon != null)
        {
            this.lockIcon.Hide(tf);
        }

        if (this.activeIcon != null)
        {
            this.activeIcon.Hide(tf);
        }
    }
}
