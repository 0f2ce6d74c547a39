/*
 * Drives one list slot on a follower work page, showing either a follower and its pooled reward or
 * an empty, purchasable or locked slot. Initialize stores the work mode and the click targets,
 * then one of the two SetData overloads fills the slot and picks a ShowMode. SetMode switches
 * which controls are visible and routes both border buttons to one of the three stored method
 * names, doing nothing when the mode is unchanged. Update calls RefreshFollowerWorkState every
 * frame, which reads PlayerCache to recompute the reward total, the mode and the timer bar, and
 * may write EndWorkTime back onto the shared follower object.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Text;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UIElemFollowerSlot : MonoBehaviour
{
    /// <summary>
    /// Display states of the slot; Unkown is written to showMode right before a SetMode call so the
    /// early return in SetMode cannot skip the redraw.
    /// </summary>
    enum ShowMode
    {
        Unkown,
        Hide,
        Working,
        Reward,//完成
        EscapedReward,
        Empty,//没有
        Purchasable,
        Locked,
    }

    /// <summary>
    /// Mode last applied by SetMode; comparing against it keeps the per-frame refresh from redoing
    /// the visibility and click setup.
    /// </summary>
    private ShowMode showMode = ShowMode.Unkown;

    /// <summary>
    /// True shows the follower's own pooled reward and the collect label; false shows the stealable
    /// portion and the steal label. Set only in Initialize.
    /// </summary>
    private bool workMode = true;
    private FollowerWorkInfo follower;

    /// <summary>
    /// Null after Initialize, after the slot-only SetData overload and after Hide, so
    /// RefreshFollowerWorkState then does nothing.
    /// </summary>
    public FollowerWorkInfo Follower 
    {
        get 
        {
            return follower;
        }
        set 
        {
            follower = value;
        }
    }

    /// <summary>
    /// Target script and method names that SetMode copies into both border buttons; which name is
    /// used depends on the mode being applied.
    /// </summary>
    private MonoBehaviour methodScript;
    private string clickFollowerMethod;
    private string clickSlotMethod;
    private string clickCatchMethod;
    //******************************commontemplate
    public UIButton borderCtrl;
    public UIButton border2Ctrl;
    public UIButton titleBorder;
    public UIButton emptyIconCtrl;
    public UIButton escapeIconCtrl;

    public UIElemAvatarIcon icon;

    public UIBox levelIconCtrl;
    public UIButton messageBtnCtrl;

    public SpriteText messageCtrl;
    
    public SpriteText rewardCtrl;
    public SpriteText rewardCtrlText;
    
    public UIProgressBar timerBarCtrl;

    //滚动钱币文字，在进度条前面
    public SpriteText totalRewardCtrl;
    public SpriteText totalRewardCtrlText;


    /// <summary>
    /// Must run before either SetData overload, because SetMode copies methodScript and the method
    /// names into the borders. The game object needs a UIListItemContainer; the container and both
    /// borders get this slot as Data, so a click handler can read the slot back from the control
    /// that was pressed.
    /// </summary>
    public void Initialize(bool workMode,MonoBehaviour script,string clickFollowerMethod,string clickCatchMethod,string clickSlotMethod)
    {
        this.workMode = workMode;
        this.follower = null;
        this.methodScript = script;
        this.clickFollowerMethod = clickFollowerMethod;
        this.clickSlotMethod = clickSlotMethod;
        this.clickCatchMethod = clickCatchMethod;

        UIListItemContainer container = this.GetComponent<UIListItemContainer>();
        container.Data = this;

        this.borderCtrl.Data = this;
        this.border2Ctrl.Data = this;
    }

    /// <summary>
    /// A null follower is ignored and leaves the slot as it was. Otherwise the title, avatar and
    /// level come from the follower's social unit, and showMode is reset to Unkown so the following
    /// refresh redraws every control even if the mode matches the previous one.
    /// </summary>
    public void SetData(FollowerWorkInfo follower)
    {
        if(follower == null)
        {
            return;
        }

        this.follower = follower;

        this.titleBorder.Text = PlayerCache.GetPlayerName(follower.MasterFollowerUnit.SocialUnit);
        this.icon.SetData(follower.MasterFollowerUnit.SocialUnit);
        this.levelIconCtrl.Text = follower.MasterFollowerUnit.SocialUnit.Level.ToString();

        if(workMode)
        {
            // Work mode shows the reward per turn, a slash, and the turn length formatted by
            // Time2String2.
            this.rewardCtrlText.Text = follower.RewardOfTurn.ToString() + "/" + GameDefines.Time2String2(follower.TimeDuration);
        }
        else
        {
            // Steal mode shows how much the next stealable step adds: with 30 stealable next and
            // 20 stealable now the text is "+10".
            this.rewardCtrlText.Text = "+" + (PlayerCache.GetFollowerWorkNextStealableInPool(follower) - PlayerCache.GetFollowerWorkStealableRewardInPool(follower));
        }
        
        this.showMode = ShowMode.Unkown;
        RefreshFollowerWorkState();
    }

    /// <summary>
    /// Fills a slot that has no follower. Unlocked slots become Purchasable or Empty and get a
    /// button label; locked slots become Locked whatever purchasable is, and only the wording of
    /// the level message, formatted with unlockLevel, depends on it.
    /// </summary>
    public void SetData(bool unlocked, bool purchasable, int unlockLevel)
    {
        follower = null;
        // This local shadows the field; the field itself is set to Unkown below so SetMode never
        // skips the chosen mode.
        ShowMode showMode = ShowMode.Unkown;
        titleBorder.Text = string.Empty;
        if (unlocked)
        {
            if (purchasable)
            {
                messageBtnCtrl.Text = ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Purchase");
                showMode = ShowMode.Purchasable;
            }
            else
            {
                messageBtnCtrl.Text = ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_CatchOne");
                showMode = ShowMode.Empty;
            }
        }
        else
        {
            if (purchasable)
            {
                messageCtrl.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Level_Purchase"), unlockLevel);
            }
            else
            {
                messageCtrl.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Level_Open"), unlockLevel);
            }

            showMode = ShowMode.Locked;
        }
        this.showMode = ShowMode.Unkown;
        this.SetMode(showMode);
    }

    /// <summary>
    /// Clearing the follower stops the per-frame refresh. In SetMode, Hide matches no visibility
    /// branch, so it leaves the controls as they are and only detaches both borders' click targets.
    /// </summary>
    public void Hide(bool tf)
    {
        this.follower = null;
        this.SetMode(ShowMode.Hide);
    }
    
    /// <summary>
    /// Applies one mode's visibility set and click routing, then records the mode. Each visibility
    /// branch sets every control explicitly, so the result does not depend on which mode came
    /// before.
    /// </summary>
    private void SetMode(ShowMode sm) 
    {
        if(sm == this.showMode)
        {
            return;
        }
        if(sm == ShowMode.Working)
        {
            //第一行第二行
            this.borderCtrl.Hide(false);
            this.border2Ctrl.Hide(true);
            this.titleBorder.controlIsEnabled = true;

            //头像等级ie等一堆
            this.icon.Hide(false);
            this.levelIconCtrl.Hide(false);
            this.emptyIconCtrl.Hide(true);
            this.escapeIconCtrl.Hide(true);

            this.totalRewardCtrl.Hide(false);
            this.totalRewardCtrlText.Hide(false);
            this.timerBarCtrl.Hide(false);
            this.messageCtrl.Hide(false);
            this.messageBtnCtrl.Hide(true);
            this.rewardCtrl.Hide(false);
            this.rewardCtrlText.Hide(false);

            this.messageCtrl.Text =  ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Working");
        }
        else if(sm == ShowMode.Reward)
        {
            // RefreshFollowerWorkState never selects Reward in work mode, and this branch asserts
            // if it is reached; the two branches differ only in the button label.
            if(workMode)
            {
                Debug.Assert(false,"sm == ShowMode.Reward");
                this.borderCtrl.Hide(true);
                this.border2Ctrl.Hide(false);
                this.titleBorder.controlIsEnabled = false;

                //头像等级ie等一堆
                this.icon.Hide(false);
                this.levelIconCtrl.Hide(false);
                this.emptyIconCtrl.Hide(true);
                this.escapeIconCtrl.Hide(true);

                this.totalRewardCtrl.Hide(false);
                this.totalRewardCtrlText.Hide(false);
                this.timerBarCtrl.Hide(false);
                this.messageCtrl.Hide(true);
                this.messageBtnCtrl.Hide(false);
                this.rewardCtrl.Hide(false);
                this.rewardCtrlText.Hide(false);
                
                
                this.messageBtnCtrl.Text = ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_GetReward");
            }
            else
            {
                this.borderCtrl.Hide(true);
                this.border2Ctrl.Hide(false);
                this.titleBorder.controlIsEnabled = false;

                //头像等级ie等一堆
                this.icon.Hide(false);
                this.levelIconCtrl.Hide(false);
                this.emptyIconCtrl.Hide(true);
                this.escapeIconCtrl.Hide(true);

                this.totalRewardCtrl.Hide(false);
                this.totalRewardCtrlText.Hide(false);
                this.timerBarCtrl.Hide(false);
                this.messageCtrl.Hide(true);
                this.messageBtnCtrl.Hide(false);
                this.rewardCtrl.Hide(false);
                this.rewardCtrlText.Hide(false);

                this.messageBtnCtrl.Text = ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Steal");
            }
        }
        else if(sm == ShowMode.EscapedReward)
        {
            this.borderCtrl.Hide(true);
            this.border2Ctrl.Hide(false);
            this.titleBorder.controlIsEnabled = false;

            //头像等级ie等一堆
            this.icon.Hide(true);
            this.levelIconCtrl.Hide(true);
            this.emptyIconCtrl.Hide(false);
            this.escapeIconCtrl.Hide(false);

            this.totalRewardCtrl.Hide(false);
            this.totalRewardCtrlText.Hide(false);
            this.timerBarCtrl.Hide(false);
            this.messageCtrl.Hide(true);
            this.messageBtnCtrl.Hide(false);
            this.rewardCtrl.Hide(false);
            this.rewardCtrlText.Hide(false);

            // Escaped followers keep a frozen bar: EndWorkTime minus StartWorkTime, clamped at
            // zero, over the span from start to the next pool time. With start 100 and both end
            // and next pool at 220 the bar reads 120/120 = 1.0; the refresh below leaves it
            // untouched while EndWorkTime is nonzero.
            long time = Math.Max(0,follower.EndWorkTime - follower.StartWorkTime);
            this.timerBarCtrl.Text = GameDefines.Time2String(time);
            float value = (float)time / (float)(PlayerCache.GetFollowerWorkNextPoolTime(follower) - follower.StartWorkTime);
            this.timerBarCtrl.Value = value;
            if(workMode)
            {
                this.messageBtnCtrl.Text = ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_GetReward");
            }
            else
            {
                this.messageBtnCtrl.Text = ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Steal");
            }
        }
        else if(sm == ShowMode.Empty)
        {
            this.borderCtrl.Hide(false);
            this.border2Ctrl.Hide(true);
            this.titleBorder.controlIsEnabled = true;

            //头像等级ie等一堆
            this.icon.Hide(true);
            this.levelIconCtrl.Hide(true);
            this.emptyIconCtrl.Hide(false);
            this.escapeIconCtrl.Hide(true);

            this.totalRewardCtrl.Hide(true);
            this.totalRewardCtrlText.Hide(true);
            this.timerBarCtrl.Hide(true);
            this.messageCtrl.Hide(true);
            this.messageBtnCtrl.Hide(false);
            this.rewardCtrl.Hide(true);
            this.rewardCtrlText.Hide(true);

            this.titleBorder.Text = ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_Empty");
        }
        else if(sm == ShowMode.Purchasable)
        {
            this.borderCtrl.Hide(false);
            this.border2Ctrl.Hide(true);
            this.titleBorder.controlIsEnabled = true;

            //头像等级ie等一堆
            this.icon.Hide(true);
            this.levelIconCtrl.Hide(true);
            this.emptyIconCtrl.Hide(false);
            this.escapeIconCtrl.Hide(true);

            this.totalRewardCtrl.Hide(true);
            this.totalRewardCtrlText.Hide(true);
            this.timerBarCtrl.Hide(true);
            this.messageCtrl.Hide(true);
            this.messageBtnCtrl.Hide(false);
            this.rewardCtrl.Hide(true);
            this.rewardCtrlText.Hide(true);

            this.titleBorder.Text = ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_UnLock");
        }
        else if(sm == ShowMode.Locked)
        {
            Debug.Assert(false,"sm == ShowMode.Locked");
            this.borderCtrl.Hide(false);
            this.border2Ctrl.Hide(true);
            this.titleBorder.controlIsEnabled = true;

            //头像等级ie等一堆
            this.icon.Hide(true);
            this.levelIconCtrl.Hide(true);
            this.emptyIconCtrl.Hide(false);
            this.escapeIconCtrl.Hide(true);

            this.totalRewardCtrl.Hide(true);
            this.totalRewardCtrlText.Hide(true);
            this.timerBarCtrl.Hide(true);
            // Locked shows the unlock-level message that SetData wrote into messageCtrl instead of
            // a button.
            this.messageCtrl.Hide(false);
            this.messageBtnCtrl.Hide(true);
            this.rewardCtrl.Hide(true);
            this.rewardCtrlText.Hide(true);

            this.titleBorder.Text = ConfigDatabase.stringsConfig.GetString("Code_UIPnlSlavePage", "UIPnlSlavePage_UnLock");
        }

        // Empty slots call the catch method, Purchasable slots the slot method, and the three
        // follower modes the follower method. Hide, Locked and Unkown leave both borders with no
        // target script.
        if (sm == ShowMode.Empty)
        {
            this.borderCtrl.scriptWithMethodToInvoke = this.methodScript;
            this.borderCtrl.methodToInvoke = this.clickCatchMethod;

            this.border2Ctrl.scriptWithMethodToInvoke = this.methodScript;
            this.border2Ctrl.methodToInvoke = this.clickCatchMethod;
        }
        else if (sm == ShowMode.Purchasable)
        {
            this.borderCtrl.scriptWithMethodToInvoke = this.methodScript;
            this.borderCtrl.methodToInvoke = this.clickSlotMethod;

            this.border2Ctrl.scriptWithMethodToInvoke = this.methodScript;
            this.border2Ctrl.methodToInvoke = this.clickSlotMethod;
        }
        else if (sm == ShowMode.Working || sm == ShowMode.Reward || sm == ShowMode.EscapedReward)
        {
            this.borderCtrl.scriptWithMethodToInvoke = this.methodScript;
            this.borderCtrl.methodToInvoke = this.clickFollowerMethod;

            this.border2Ctrl.scriptWithMethodToInvoke = this.methodScript;
            this.border2Ctrl.methodToInvoke = this.clickFollowerMethod;
        }
        else
        {
            this.borderCtrl.scriptWithMethodToInvoke = null;
            this.border2Ctrl.scriptWithMethodToInvoke = null;
        }

        this.showMode = sm;
    }

    /// <summary>
    /// Called every frame through Update. It returns at once with no follower or a social unit
    /// whose GameAccountID is 0. Once the next pool time is earlier than the login-relative clock,
    /// EndWorkTime is set to that pool time on the shared follower object, which from then on
    /// selects EscapedReward.
    /// </summary>
    public void RefreshFollowerWorkState()
    {
        if(this.follower == null || follower.MasterFollowerUnit.SocialUnit.GameAccountID == 0)
        {
            return;
        }
        if (PlayerCache.GetFollowerWorkNextPoolTime(follower) < PlayerCache.Inst.TimeSinceLoginTime)
        {
            follower.EndWorkTime = PlayerCache.GetFollowerWorkNextPoolTime(follower);
        }
        int totalReward = workMode ? PlayerCache.GetFollowerWorkRewardInPool(follower) : PlayerCache.GetFollowerWorkStealableRewardInPool(this.follower);
        ShowMode sm = ShowMode.Unkown;
        // Any nonzero EndWorkTime gives EscapedReward; otherwise work mode is always Working, and
        // steal mode is Reward only while the stealable pool total is nonzero.
        if (follower.EndWorkTime != 0)
        {
            sm = ShowMode.EscapedReward;
        }
        else if (workMode)
        {
            sm = ShowMode.Working;
        }
        else
        {
            if (totalReward != 0)
            {
                sm = ShowMode.Reward;
            }
            else
            {
                sm = ShowMode.Working;
            }

        }
        
        this.SetMode(sm);

        // Texts are compared before writing so the per-frame call only touches controls when a
        // value changes. The steal increment is recomputed only when the total changes: with 45
        // stealable next and a total of 40 it becomes "+5".
        string strReward = totalReward.ToString();
        if (this.totalRewardCtrlText.Text != strReward)
        {
            this.totalRewardCtrlText.Text = strReward;
            if(workMode == false)
            {
                string strInc = "+" + (PlayerCache.GetFollowerWorkNextStealableInPool(follower) - totalReward);
                if(this.rewardCtrlText.Text != strInc)
                {
                    this.rewardCtrlText.Text = strInc;
                }
            }
        }
        
        // Running timer: elapsed is the login-relative clock minus StartWorkTime, over the span
        // from start to the next pool time. With start 100, now 160 and next pool 220 the bar is
        // 60/120 = 0.5; the bar value is only updated when the formatted time text changes.
        if(follower.EndWorkTime == 0)
        {
            long time = PlayerCache.Inst.TimeSinceLoginTime - follower.StartWorkTime;   
            string strTime = GameDefines.Time2String(time);
            if (this.timerBarCtrl.Text != strTime)
            {
                this.timerBarCtrl.Text = strTime;
                float value = (float)time / (float)(PlayerCache.GetFollowerWorkNextPoolTime(follower) - follower.StartWorkTime);
                this.timerBarCtrl.Value = value;
            }
        }
    }

    /// <summary>
    /// Unity calls this each frame while the component is enabled, which keeps the reward and timer
    /// current.
    /// </summary>
    public void Update()
    {
        RefreshFollowerWorkState();
    }
}
