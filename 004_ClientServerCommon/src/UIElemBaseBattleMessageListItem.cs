/*
 * Base for battle report list entries: subclasses override SetData to store the message and call
 * the protected Set* steps in turn. Order matters because the steps share state. SetWin computes
 * win, which the border, line, face icons and fight button read. SetTextUI resets and sets
 * followerAddState, which SetIconFace and SetRewardUI read. Some message types hide the view and
 * fight buttons while their text is set.
 */
using System;
using ClientServerCommon;
using WeldaNix;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIElemBaseBattleMessageListItem : MonoBehaviour
{
    public SpriteText timeUI;
    protected bool win;
    public UIButton border;
    public UIButton line;
    public UIButton icon_happy_face, icon_sorrow_face, icon_cry_face;
    public UIButton textUI;
    public SpriteText rewardUI;
    public UIButton viewBtn;
    public UIButton fightBtn;
    public SpriteText noteUI;
    /// <summary>
    /// 1 when the message adds a follower, -1 when it loses one, 0 otherwise; reset by SetTextUI.
    /// </summary>
    protected int followerAddState;
    protected CombatMessage message;

    /// <summary>
    /// Does nothing here; each subclass supplies the step order.
    /// </summary>
    public virtual void SetData(
       CombatMessage _message,
       MonoBehaviour scriptWithMethodToInvoke, string clickMethodView,
       string clickMethodFight, string clickMethodGetReward) { }

    #region set ui elements
    protected void SetTimeUI()
    {
        // The time difference is divided by 1000 and then 60, so it is counted in milliseconds and
        // shown in minutes, with at least 1. For example, 90 minutes becomes 1 hour, and 3000
        // minutes becomes 50 hours and then 2 days. Each unit uses its singular string only when
        // the value is exactly 1.
        long timeGap = Math.Max((PlayerCache.Inst.TimeSinceLoginTime - message.Time) / 1000 / 60, 1);
        if (timeGap < 60)
            timeUI.Text = string.Format(timeGap == 1 ? ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_minuteago") : ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_minutesago"), timeGap);
        else
        {
            timeGap /= 60;

            if (timeGap < 24)
                timeUI.Text = string.Format(timeGap == 1 ? ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_hourago") : ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_hoursago"), timeGap);
            else
            {
                timeGap /= 24;
                timeUI.Text = string.Format(timeGap == 1 ? ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_dayago") : ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_daysago"), timeGap);
            }
        }
    }

    protected void SetBorder()
    {
        // The NORMAL state marks a win and DISABLED marks a loss; the state is used as a visual
        // variant, not to block input.
        border.SetControlState(win ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
    }

    protected void SetLine()
    {
        line.SetControlState(win ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
    }

    protected void SetIconFace()
    {
        // A loss that removed a follower shows the cry face; any other loss shows the sorrow face;
        // a win shows the happy face.
        if (!win)
        {
            icon_happy_face.Hide(true);
            icon_sorrow_face.Hide(followerAddState == -1);
            icon_cry_face.Hide(followerAddState != -1);
        }
        else
        {
            icon_happy_face.Hide(false);
            icon_cry_face.Hide(true);
            icon_sorrow_face.Hide(true);
        }
    }

    protected void SetTextUI()
    {
        textUI.SetControlState(win ? UIButton.CONTROL_STATE.NORMAL : UIButton.CONTROL_STATE.DISABLED);
        string textString = string.Empty;

        followerAddState = 0;

        // Type 1 picks one of four texts depending on whether the local account sponsored the
        // fight and whether it won. Types not listed leave the text empty here.
        switch (message.MessageType)
        {
            case 1:
                if (message.SponsorID == PlayerCache.Inst.MyAccountId)
                {
                    if (win)//挑战成功
                        textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_msgselfwin");//RES
                    else//挑战失败
                        textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_msgselflost");//RES
                }
                else
                {
                    if (win)//被挑战成功
                        textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_msgotherslost");//RES
                    else//被挑战失败
                        textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_msgotherswin");//RES
                }
                break;
            case 5:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_grabotherslave");//RES
                followerAddState = 1;
                break;
            case 7:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_defeatmymaster");
                break;
            case 6:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_lostselfslaves");//RES
                followerAddState = -1;
                break;
            case 3:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_tobeslaves");//RES
                break;
            case 2:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_grabslave");//RES
                followerAddState = 1;
                break;
            case 4:
                viewBtn.Hide(true);
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_nothappy");//RES
                followerAddState = -1;
                break;
            case 8:
                viewBtn.Hide(true);
                fightBtn.Hide(true);
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_saved");//RES
                break;
            case 9:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_lostselfslaves");//RES
                followerAddState = -1;
                break;
            case 11:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_YouLostCity");
                break;
            case 10:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_YouGrabCity");
                break;
            case 13:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_YouLostCitybotherslave");
                break;
            case 12:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_YouGrabCitybotherslave");
                break;
            case 15:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_YouLostCitmymaster");
                break;
            case 14:
                textString = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_YouGrabCitytobeslaves");
                break;
        }

        // Templates can use {0} sponsor name, {1} opponent name and {2} follower name.
        textUI.Text = string.Format(textString,
                message.SponsorName,
                message.OpponentName,
                message.FollowerName);
    }

    protected void SetWin()
    {
        // Win is seen from the local account: if it sponsored, it wins when the sponsor won;
        // otherwise it wins when the sponsor lost. Type 18 always counts as a win.
        win = message.SponsorID == PlayerCache.Inst.MyAccountId ? message.IsSponsorWinner : !message.IsSponsorWinner;
        if (message.MessageType == 18)
            win = true;
    }

    protected void SetArenaTextUI()
    {
        string textString;
        // Types not listed leave textUI unchanged, so this must run after SetTextUI to overwrite
        // its text for tournament messages. The win text shows the turn plus 1, while the loss
        // text shows the turn as stored.
        switch (message.MessageType)
        {
            case 17:
                textString = message.SponsorID == PlayerCache.Inst.MyAccountId ? message.OpponentName : message.SponsorName;
                textUI.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_TournamentLose"), textString, message.TournamentTurn);
                break;
            case 16:
                textString = message.SponsorID == PlayerCache.Inst.MyAccountId ? message.OpponentName : message.SponsorName;
                textUI.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_TournamentWin"), textString, message.TournamentTurn + 1);
                break;
            case 19:
                textUI.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_TournamentReward"));
                viewBtn.Hide(true);
                fightBtn.Hide(true);
                break;
            case 20:
                textUI.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_TournamentCancel"), 1, 1, 1, 1);
                viewBtn.Hide(true);
                fightBtn.Hide(true);
                break;
            case 18:
                textUI.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_TournamentBye"), message.TournamentTurn + 1);
                viewBtn.Hide(true);
                fightBtn.Hide(true);
                break;
        }
    }

    protected void SetRewardUI()
    {
        // This writes zeros into the message object itself, so any later reader of the same
        // message also sees no exp or money.
        if (message.SponsorID != PlayerCache.Inst.MyAccountId && message.CombatType != _CombatType.COMBAT_IN_TOURNAMENT)
        {
            message.ExpGain = 0;
            message.MoneyGain = 0;
        }

        string rewardString = string.Empty;

        // Pieces are appended in the order exp, gold, arena score, follower change. Each template
        // receives an opening color tag, the value, and a white tag that restores the color.
        if (message.ExpGain > 0)
            rewardString +=
                string.Format(
                    ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_Exp"),
                    UIUtility.GetTextColorTag(GameDefines.colorExpBlue),
                    message.ExpGain,
                    UIUtility.GetTextColorTag(GameDefines.colorWhite));

        if (message.MoneyGain > 0)
            rewardString +=
                string.Format(
                    ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_Gold"),
                    UIUtility.GetTextColorTag(GameDefines.colorGoldYellow),
                    message.MoneyGain,
                    UIUtility.GetTextColorTag(GameDefines.colorWhite));

        if (message.TournamentScore > 0)
            rewardString +=
                string.Format(
                    ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_ArenaScore"),
                    UIUtility.GetTextColorTag(GameDefines.txColorOrange),
                    message.TournamentScore,
                    UIUtility.GetTextColorTag(GameDefines.colorWhite));

        // The follower line depends on SetTextUI having already run for this message.
        if (followerAddState == 1)
            rewardString +=
                string.Format(
                    ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_Follower_Add"),
                    UIUtility.GetTextColorTag(GameDefines.colorFollowerGreen),
                    UIUtility.GetTextColorTag(GameDefines.colorWhite));
        else if (followerAddState == -1)
            rewardString +=
                string.Format(
                    ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPageBattleMessage, "UIPageBattleMessage_Text_Follower_Minus"),
                    UIUtility.GetTextColorTag(GameDefines.colorFollowerRed),
                    UIUtility.GetTextColorTag(GameDefines.colorWhite));

        rewardUI.Text = rewardString;
    }

    protected void SetNoteUI()
    {
        // An empty note, or no noteUI assigned, leaves the label's previous text in place.
        if (message.Content != null && message.Content != string.Empty && noteUI != null)
        {
            noteUI.Text = message.Content;
        }
    }

    protected void SetViewButton(
        MonoBehaviour scriptWithMethodToInvoke, string clickMethodView)
    {
        // The click handler receives the whole CombatMessage.
        viewBtn.Data = message;
        viewBtn.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        viewBtn.methodToInvoke = clickMethodView;
    }

    protected void SetFightButton(MonoBehaviour scriptWithMethodToInvoke, string clickMethodFight)
    {
        fightBtn.Data = message;
        fightBtn.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        // A won fight gets no click method and is hidden in the list container, so only lost
        // fights offer a fight button.
        fightBtn.methodToInvoke = win ? string.Empty : clickMethodFight;
        UIUtility.ShowItemInListContainer(fightBtn.gameObject, !win);
    }

    protected void SetRewardButton(MonoBehaviour scriptWithMethodToInvoke, string clickMethodGetReward) { }
    #endregion
}
