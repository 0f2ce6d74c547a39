/*
 * Fills a daily login reward dialog from quest config and the player's continued-login day count.
 * Show picks one of two layouts. While the account's created-days count is below the number of
 * novice reward entries, it runs ShowNoviceDailyReward; otherwise it runs ShowDailyReward. Both
 * walk the dailyUI slots by index, write each slot's reward count, hide the reward and show the
 * done icon for slots up to the current day, and copy the slot equal to ContinuedLoginDays into a
 * "today" control. Show then sets ContinuedLoginDays to -1, so the value must be read before that
 * line.
 */
using System;
using WeldaNix;
using ClientServerCommon;

public class UIDlgDailyReward : UIModule
{
    /// <summary>
    /// One day slot. doneIcon shows for days already reached, reward holds the normal count and
    /// rewardNovice the novice count; at most one of the two reward boxes is left visible.
    /// </summary>
    [Serializable]
    public class DailyUI
    {
        public UIBox doneIcon;
        public UIBox reward;
        public UIBox rewardNovice;
    };

    public UIBox messageCtrl;
    public UIBox todayRewardCtrl;
    public UIBox todayRewardNoviceCtrl;
    /// <summary>
    /// Index i is day i counting from 0, and the loops stop at the shorter of this array and the
    /// configured quest count.
    /// </summary>
    public DailyUI[] dailyUI;

    private void ShowDailyReward()
    {
        messageCtrl.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgDailyReward, "UIDlgDailyReward_Text_msg"), PlayerCache.GetPlayerName(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit));
        // With ContinuedLoginDays = 2, slots 0..2 hide the reward and show doneIcon, slots 3
        // onward show the reward, and slot 2 is also written to todayRewardCtrl.
        for (int i = 0; i < dailyUI.Length; i++)
        {
            if (i >= ConfigDatabase.questConfig.GetDailyRewardQuestCount())
            {
                break;
            }

            QuestConfig.DailyRewardQuest dailyUIConfig = ConfigDatabase.questConfig.GetDailyRewardQuest(i);
            if (dailyUIConfig == null) continue;

            // The novice box is hidden so only the normal count can appear in this slot.
            dailyUI[i].rewardNovice.Hide(true);
            dailyUI[i].reward.Text = dailyUIConfig.Reward.Count.ToString();
            dailyUI[i].reward.Hide(i <= PlayerCache.Inst.MyPlayer.ContinuedLoginDays);
            dailyUI[i].doneIcon.Hide(i > PlayerCache.Inst.MyPlayer.ContinuedLoginDays);

            if (i == PlayerCache.Inst.MyPlayer.ContinuedLoginDays)
            {
                todayRewardNoviceCtrl.Hide(true);
                todayRewardCtrl.Hide(false);
                todayRewardCtrl.Text = dailyUIConfig.Reward.Count.ToString();
            }
        }
    }

    private void ShowNoviceDailyReward(int hasCreatedDaysCount)
    {
        messageCtrl.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgDailyReward, "UIDlgDailyReward_Text_rmb"), PlayerCache.GetPlayerName(PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit));
        int loggedInDaysCount = PlayerCache.Inst.MyPlayer.ContinuedLoginDays;
        // Novice entries cover the leading slots, reduced by days created but not logged in.
        // Created 4 and logged 2 gives 5 - (4 - 2) = 3, so slots 0..2 use novice config and slots
        // 3 onward fall back to the normal daily quests.
        int noviceRewardCount = 5 - (hasCreatedDaysCount - loggedInDaysCount);

        for (int i = 0; i < dailyUI.Length; i++)
        {
            if (i < noviceRewardCount)
            {
                // Running out of novice config ends the whole loop, so later slots are not filled
                // from normal config either.
                if (i >= ConfigDatabase.questConfig.GetNoviceDailyRewardQuestCount())
                {
                    break;
                }

                QuestConfig.NoviceDailyRewardQuest noviceDailyRewardConfig = ConfigDatabase.questConfig.GetNoviceDailyRewardQuest(i);
                if (noviceDailyRewardConfig == null) continue;

                dailyUI[i].reward.Hide(true);
                dailyUI[i].rewardNovice.Text = noviceDailyRewardConfig.Reward.Count.ToString();
                dailyUI[i].rewardNovice.Hide(i <= loggedInDaysCount);
                dailyUI[i].doneIcon.Hide(i > loggedInDaysCount);

                // ContinuedLoginDays is unchanged since it was copied to loggedInDaysCount, so
                // this matches the same day as the done checks.
                if (i == PlayerCache.Inst.MyPlayer.ContinuedLoginDays)
                {
                    todayRewardCtrl.Hide(true);
                    todayRewardNoviceCtrl.Hide(false);
                    todayRewardNoviceCtrl.Text = noviceDailyRewardConfig.Reward.Count.ToString();
                }
            }
            else
            {
                // Normal slots in the novice layout never update the today controls.
                if (i >= ConfigDatabase.questConfig.GetDailyRewardQuestCount())
                {
                    break;
                }
                QuestConfig.DailyRewardQuest dailyUIConfig = ConfigDatabase.questConfig.GetDailyRewardQuest(i);
                if (dailyUIConfig == null) continue;

                dailyUI[i].rewardNovice.Hide(true);
                dailyUI[i].reward.Text = dailyUIConfig.Reward.Count.ToString();
                dailyUI[i].reward.Hide(i <= loggedInDaysCount);
                dailyUI[i].doneIcon.Hide(i > loggedInDaysCount);
            }
        }
    }


    public override bool Show()
    {
        if (base.Show() == false)
        {
            return false;
        }

        // Within the novice period the novice layout is shown; afterwards the normal one.
        int hasCreatedDaysCount = PlayerCache.Inst.MyPlayer.AvatarData.GetHasCreatedDaysCount();
        if (hasCreatedDaysCount < ConfigDatabase.questConfig.GetNoviceDailyRewardQuestCount())
        {
            ShowNoviceDailyReward(hasCreatedDaysCount);
        }
        else
        {
            ShowDailyReward();
        }

        // Clearing the streak to -1 after drawing means a later Show, unless something sets it
        // again, marks no slot as done and fills no today reward.
        PlayerCache.Inst.MyPlayer.ContinuedLoginDays = -1;
        return true;
    }

    private void OnClose(UIButton button)
    {
        Hide();
    }
}
