/*
 * Fills the job quest page header with the level at which the next quests unlock, or with a
 * no-quest text when the lookup returns -1. Both overloads look up the lowest unlock level above
 * the player's current level. The first uses job quests and can also write into a middle text
 * passed in by the caller; the second uses story quests.
 */
using UnityEngine;
using ClientServerCommon;

public class UIElemJobQuestTitleItem : MonoBehaviour
{
    public SpriteText titleText;

    /// <summary>
    /// 设置显示的文字
    /// </summary>
    public void SetTitleText(SpriteText midText)
    {
        // midText is cleared first and is filled only when the player's unlock level equals the
        // one computed for level 1. If both lookups return -1, that branch runs instead of the
        // no-quest branch.
        midText.Text = string.Empty;
        int level = SysQuest.GetMinLevelActiveJobQuestGreaterThenTheLevel(
            PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level);

        if (level == SysQuest.GetMinLevelActiveJobQuestGreaterThenTheLevel(1))
        {
            titleText.Text = string.Empty;
            midText.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlQuestPageJob, 
                "UIPnlQuestPageJob_Text_Initial"), level);
        }
        else if (level == -1)
        {
            titleText.Text = ConfigDatabase.stringsConfig.GetString("Code_UIQuestPageGoal", "UIQuestPageGoal_Text_NoQuest");
        }
        else
        {
            titleText.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlQuestPageJob, 
                "UIPnlQuestPageJob_Text_unlock"), level);
        }

    }
    public void SetTitleText()
    {
        int level = SysQuest.GetMinLevelActiveStoryQuestGreaterThenTheLevel(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level);

        if (level == -1)
        {
            titleText.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlQuestPageJob,"UIPnlQuestPageJob_Text_noQuest");
        }
        else
        {
            titleText.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlQuestPageJob, 
                "UIPnlQuestPageJob_Text_unlock"), level);
        }
    }

}
