/*
 * Lets the player pick which of a weapon's skills to lock, with the number of locks capped by a
 * VIP-level limit. ShowDialog fills one icon per skill, marks those already in the given locked
 * list and hides surplus icons. The visible icons then hold the lock state, which GetLockedSkills
 * reads back. Each toggle refreshes the text showing the lock count and the reset cost for today's
 * reset count. OK hides the dialog, passes the locked IDs to the callback and clears it, while
 * closing drops the choice without calling back.
 */
using ClientServerCommon;
using WeldaNix.ClientClass;
using System.Collections.Generic;

public class UIDlgLockSkill : UIModule
{
    public UIElemSkillIcon[] skillIcons;
    public SpriteText descText;

    private Weapon weapon;
    public delegate void OnOkCallback(List<int> lockedSkillIDList);
    /// <summary>
    /// Set at the end of ShowDialog and cleared right after OK invokes it.
    /// </summary>
    private OnOkCallback onOkCallback = null;

    /// <summary>
    /// 显示装备技能
    /// </summary>
    public void ShowDialog(Weapon equipment, List<int> lockedSkillIDList, OnOkCallback callback)
    {
        if (!Show())
            return;

        weapon = equipment;

        // 显示技能列表
        for (int i = 0; i < skillIcons.Length; i++)
        {
            // Icons past the weapon's skill count are hidden; a weapon with more skills than icons
            // shows only the first skillIcons.Length of them.
            if (i < equipment.Skills.Count)
            {
                skillIcons[i].Hide(false);
                skillIcons[i].SetData(equipment.Skills[i], lockedSkillIDList.Contains(equipment.Skills[i].SkillID));
            }
            else
            {
                skillIcons[i].Hide(true);
            }
        }

        // With nothing locked, the default text is shown instead of the cost description.
        if (lockedSkillIDList.Count == 0)
        {
            descText.Text = ConfigDatabase.stringsConfig.GetString("UI", "UIDlgLockSkill_DefaultDesc");
        }
        else
        {
            RefreshDescText();
        }

        onOkCallback = callback;
    }

    private List<int> GetLockedSkills()
    {
        List<int> ids = new List<int>();

        foreach (UIElemSkillIcon icon in skillIcons)
        {
            // Hidden icons are skipped so that icons left over from a weapon with more skills are
            // not counted.
            if (icon.IsHidden())
                continue;

            if (icon.Locked)
                ids.Add(icon.ItemID);
        }

        return ids;
    }

    private List<int> GetSkills()
    {
        List<int> ids = new List<int>();

        foreach (UIElemSkillIcon icon in skillIcons)
        {
            if (icon.IsHidden())
                continue;

            ids.Add(icon.ItemID);
        }

        return ids;
    }

    private void RefreshDescText()
    {
        SysStats statsModule = GameMain.Inst.GetSysModule<SysStats>();
        int times = statsModule.GetStatsValue(_StatsType.ResetSkillCount_Daily);

        int lockCnt = GetLockedSkills().Count;
        int cost      = ConfigDatabase.skillUpgradeConfig.GetResetSkillTotalCost(lockCnt, times);
        int maxCnt = ConfigDatabase.skillUpgradeConfig.GetMaxLockSkillCountByVipLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip);

        string txt = string.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgLockSkill_Desc"), 
            string.Format("{0}{1}{2}", GameDefines.txColorOrange, lockCnt, GameDefines.colorWhite),
            string.Format("{0}{1}{2}", GameDefines.txColorOrange, cost, GameDefines.colorWhite),
            TypeNameContainer<_CurrencyType>.GetDisplayNameByType(ConfigDatabase.skillUpgradeConfig.ResetSkillCurrencyType));

        // Once the lock count reaches the VIP cap, an extra orange line states the maximum.
        if (lockCnt >= maxCnt)
        {
            txt += "\n" + GameDefines.txColorOrange;
            txt += string.Format(ConfigDatabase.stringsConfig.GetString("UI", "UIDlgLockSkill_MaxDesc"), maxCnt);
        }

        descText.Text = txt;
    }

    private void OnClickSkill(UIButton btn)
    {
        UIElemSkillIcon icon = btn.Data as UIElemSkillIcon;
        
        if (icon.Locked)
        {
            icon.Locked = false;
        }
        else
        {
            int maxCnt  = ConfigDatabase.skillUpgradeConfig.GetMaxLockSkillCountByVipLevel(PlayerCache.Inst.MyPlayer.AvatarData.Vip);
            
            int allSkillCnt = GetSkills().Count;
            int lockCnt = GetLockedSkills().Count;

            // Locking only works below the cap, e.g. with a cap of 2 and two already locked, a
            // third click changes nothing but the text; unlocking is never blocked.
            if (lockCnt < maxCnt)
                icon.Locked = true;
        }

        RefreshDescText();
    }

    private void OnClickOK(UIButton btn)
    {
        Hide();

        if (onOkCallback != null)
        {
            onOkCallback(GetLockedSkills());
        }

        onOkCallback = null;
    }

    private void OnClickClose(UIButton btn)
    {
        Hide();
    }
}
