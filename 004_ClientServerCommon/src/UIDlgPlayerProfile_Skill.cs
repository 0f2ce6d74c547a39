/*
 * Builds the skill tab of a player profile from the action config, listing every skill of one type
 * in rows of seven icons inside a scroll list. ShowSkillDlg stores the player, adds a title row,
 * then ShowSkillItem walks the configured skills, fills each icon from that player's data and pads
 * the last row with hidden slots. The skillList of real icons is shared by the layout loop and
 * RefreshSkillLevelData, which the skill info dialog calls back after a click so the clicked icon
 * can re-read its level. Whether an icon is drawn enabled is decided by IsSkillActived.
 */
using UnityEngine;
using System.Collections.Generic;

using WeldaNix.ClientClass;
using ClientServerCommon;


public class UIDlgPlayerProfile_Skill : UIModule
{
    /// <summary>
    /// Wraps one icon slot of a row; the slot's GameObject must carry a UIElemSkillIcon, and the
    /// click callback is bound by method name on the given script.
    /// </summary>
    private class SkillIcon
    {
        private int skillID;
        private GameObject rootObj;
        private UIButton skillIconBtn;
        private UIElemSkillIcon skillIcon;
        
        public SkillIcon(GameObject baseObj, MonoBehaviour scriptWithMethodToInvoke, string viewSkillMethod)
        {
            rootObj = baseObj;
            skillIcon = rootObj.GetComponent<UIElemSkillIcon>();
            skillIcon.Initialize(scriptWithMethodToInvoke, viewSkillMethod);
        }

        public int SkillID
        {
            get
            {
                return skillID;
            }
        }

        /// <summary>
        /// A skillID of 0 marks an empty padding slot, which is hidden instead of filled.
        /// </summary>
        public void SetData(int skillID, PlayerData playerData)
        {
            this.skillID = skillID;

            if (skillID != 0)
            {
                skillIcon.Hide(false);
                
                // A skill the player does not own still gets an icon: a level 1 placeholder Skill
                // is built so the icon can be drawn, and IsSkillActived then decides if it is
                // enabled.
                var skill = playerData.AvatarData.GetSkillByID(skillID);
                if (skill == null)
                {
                    skill = new Skill();
                    skill.SkillID = skillID;
                    skill.Level = 1;
                }
                
                skillIcon.SetData(skill);
                // Data must hold the Skill because OnClickSkillIcon reads it back from the clicked
                // button.
                skillIcon.Data = skill;
                skillIcon.SetEnabled(UIDlgPlayerProfile_Skill.IsSkillActived(skillID, playerData));
            }
            else
            {
                skillIcon.Hide(true);
            }
        }
    }
    
    
    public UIScrollList scrollList;

    /// <summary>
    /// Item object pool for the icons. Each item contains seven icons.
    /// </summary>
    public GameObjectPool titleListItemPool;
    /// <summary>
    /// Rows of skill icons come from this pool; each row needs children named SkillIcon0 through
    /// SkillIcon6 for ShowSkillItem to find.
    /// </summary>
    public GameObjectPool skillListItemPool;

    public GameObject skillObj;

    private PlayerData playerData;
    
    /// <summary>
    /// All the icon buttons currently shown.
    /// </summary>
    private List<SkillIcon> skillList = new List<SkillIcon>();
    
    public UIDlgPlayerProfile_Skill()
    {
    }

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        return true;
    }

    public override void Dispose()
    {
        ClearData();
        base.Dispose();
    }

    public override bool Show()
    {
        if (!base.Show())
            return false;

        return true;
    }


    public void ShowSkillDlg(PlayerData playerData)
    {
        // The player is stored before the null check, so a null call also clears the player that
        // later clicks and refreshes would read.
        this.playerData = playerData;
        
        if (null == playerData)
        {
            return;
        }

        Show();
        
        // The title is added before the skill rows so it is the first entry of the scroll list.
        ShowWeaponSkillTitle();
        
        ShowSkillItem((int)Skill.SkillType.WeaponSkill);
    }

    public override void Hide()
    {
        ClearData();
        Debug.Log("Hide");
        base.Hide();
    }

    private void ClearData()
    {
        // Dropping the old icons matters because ShowSkillItem uses skillList.Count to place
        // icons; stale entries would shift every slot.
        skillList.Clear();
        scrollList.ScrollListTo(0);
        scrollList.ClearList(false);
    }

    private void ShowSkillItem(int skillType)
    {
        GameObject parentSkillItem = null;

        string[] skillIconNames = new string[]
        {
            "SkillIcon0",
            "SkillIcon1",
            "SkillIcon2",
            "SkillIcon3",
            "SkillIcon4",
            "SkillIcon5",
            "SkillIcon6",
        };
        
        // A row is added to the scroll list only once the next row is started or the loop ends.
        // Example with 9 matching skills: skill 0 starts row A, skill 7 (Count 7 % 7 == 0) adds
        // row A and starts row B, and skills 7 and 8 fill B's slots 0 and 1.
        for (int i = 0, count = ConfigDatabase.actionConfig.GetSkillCount(); i < count; ++i)
        {
            CombatTurn combatTurn = ConfigDatabase.actionConfig.GetSkillByIndex(i);
            if (combatTurn.SkillType != skillType)
            {
                continue;
            }

            if (skillList.Count % skillIconNames.Length == 0)
            {
                if (parentSkillItem != null)
                {
                    scrollList.AddItem(parentSkillItem);
                }

                parentSkillItem = skillListItemPool.AllocateItem();
            }

            string componentName = skillIconNames[skillList.Count % skillIconNames.Length];
            var iconObj = ObjectUtility.GetChild(parentSkillItem, componentName);

            SkillIcon skillIcon = new SkillIcon(iconObj, this, "OnClickSkillIcon");
            
            skillIcon.SetData(combatTurn.ID, playerData);

            skillList.Add(skillIcon);
        }

        // With 9 skills lastLength is 7 - 2 = 5, so slots 2 to 6 of the last row are hidden. With
        // 14 skills lastLength is 7 and the loop condition fails, so a full row gets no padding;
        // with no skills parentSkillItem is null and nothing is added.
        int lastLength = skillIconNames.Length - skillList.Count % skillIconNames.Length;
        for (int i = skillIconNames.Length - lastLength; lastLength < skillIconNames.Length && i < skillIconNames.Length && parentSkillItem != null; ++i)
        {
            var skillIconObj = ObjectUtility.GetChild(parentSkillItem, skillIconNames[( i) % skillIconNames.Length]);
            // Padding icons get no click target and are not kept in skillList.
            SkillIcon skillIcon = new SkillIcon(skillIconObj, null,string.Empty);
            
            skillIcon.SetData(0, playerData);
        }

        if (parentSkillItem != null)
        {
            scrollList.AddItem(parentSkillItem);
        }
    }
    
    private void ShowWeaponSkillTitle()
    {
        var weaponTitle = titleListItemPool.AllocateItem();
        var titleTextCtrl = ObjectUtility.GetComponentInChild<UIButton>(weaponTitle, "TitleListItem");

        titleTextCtrl.Text =
            ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor",
                "PlayerProfile_Skill_Text_WeaponSkill_Title");

        scrollList.AddItem(weaponTitle);
    }
    
    private void ShowPlayerSkillTitle()
    {
        var playerTitle = titleListItemPool.AllocateItem();

        var titleTextCtrl = ObjectUtility.GetComponentInChild<UIButton>(playerTitle, "TitleListItem");

        titleTextCtrl.Text =
            ConfigDatabase.stringsConfig.GetString("Code_UIDlgPlayerInfor",
                "PlayerProfile_Skill_Text_PlayerSkill_Title");

        scrollList.AddItem(playerTitle);
    }

    private void OnClickSkillIcon(UIButton btn)
    {
        Debug.Log("OnClickSkillIcon");
        // The button's Data is the icon element, and that element's Data is the Skill set by
        // SkillIcon.SetData.
        UIElemGameIcon gi = (UIElemGameIcon)btn.Data;
        Skill skill = gi.Data as Skill;
        
        // The info dialog is told whether the shown profile belongs to someone else by comparing
        // game account IDs with the local player.
        bool isViewingOtherPlayer = playerData.AvatarData.SocialUnit.GameAccountID !=
                                    PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.GameAccountID;

        UIDlgSkillInfor dlg = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgSkillInfor>();
        dlg.ShowSkillDialog(null, skill, isViewingOtherPlayer, RefreshSkillLevelData);
    }
    
    /// <summary>
    /// Re-runs SetData on the first icon with this skill ID so it reads the current level from the
    /// stored player data; other icons are left untouched.
    /// </summary>
    public void RefreshSkillLevelData(int skillID)
    {
        for (int i = 0; i < skillList.Count; i++)
        {
            if (skillList[i].SkillID == skillID)
            {
                skillList[i].SetData(skillID, this.playerData);
                return;
            }
        }
    }

    /// <summary>
    /// A weapon skill counts as active when any weapon of the shown player lists its ID. A guild
    /// skill counts as active when the local player (PlayerCache.Inst.MyPlayer), not the shown one,
    /// has a guild and the guild config knows the skill. Every other type is inactive.
    /// </summary>
    private static bool IsSkillActived(int skillID, PlayerData playerData)
    {
        CombatTurn turn = ConfigDatabase.actionConfig.GetCombatTurnByID(skillID);
        switch (turn.SkillType)
        {
            case (int) Skill.SkillType.WeaponSkill:
            {
                foreach (Weapon weapon in playerData.AvatarData.Weapons)
                {
                    foreach (int weaponSkillID in weapon.SkillIDs)
                    {
                        if (weaponSkillID == skillID)
                            return true;
                    }
                }
                return false;
            }
            case (int) Skill.SkillType.GuildSkill:
            {
                return (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null &&
                   ConfigDatabase.guildConfig.GuildSkillSetProp.GetGuildSkillBySkillID(skillID) != null);
            }
            default:
            {
                return false;
            }
        }
    }
}
