/*
 * Fills one goal quest row with its description, rewards, progress and badges, and acts on the
 * quest when its Do button is pressed. SetData wires the button to the caller's method with this
 * item as Data and accepts only GoalQuestData. OnDoQuest clears the quest's new flag, then either
 * requests a combat for NPC challenge quests or opens the UI named by the quest's FinishLink.
 */
using System;
using WeldaNix;
using UnityEngine;
using WeldaNix.ClientClass;
using ClientServerCommon;
using System.Text;

//目标条目（主线，支线，日常）
public class UIElemGoalQuestItem : UIElemBaseQuestItem
{
    private  ClientServerCommon.QuestSystem.GoalQuestData questData;
    
    public SpriteText stDsc;
    public SpriteText stExp;
    public SpriteText stGld;
    public SpriteText stQpt;
    public SpriteText stBtlQpt;
    public UIButton btDo;

    public UIBox bxCoin;
    public UIBox bxGold;
    public UIBox bxBtl;
    public UIBox bxBtlBG;
    public UIButton bxNew;
    public UIButton bxActivity;

    public QuestSystem.QuestData QuestData
    {
        get
        {
            return this.questData;
        }
    }
    public override QuestSystem.QuestData GetQuestData()
    {
        return questData;
    }

    //设置显示数据
    public override void SetData(QuestSystem.QuestData _questData, MonoBehaviour scriptWithMethodToInvoke, string clickMethod)
    {
        this.btDo.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        this.btDo.methodToInvoke = clickMethod;
        this.btDo.Data = this;
        
        this.btDo.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIPnlQuestPageJob, "UIPnlQuestPageJob_Text_BtnDo");
         
        // Any other quest type logs an error and stops here, after the button has already been
        // wired and labelled.
        if (!(_questData is QuestSystem.GoalQuestData))
        {
            Debug.LogError("questData as QuestSystem.GoalQuestData == null");
            return;
        }
        questData = _questData as QuestSystem.GoalQuestData;
        
        // The description template is formatted with two empty arguments and the quest's user data
        // string as the third.
        stDsc.Text = string.Format(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkQuestDesc, questData.QuestConfig.Name), string.Empty, string.Empty, questData.UserDataStr);

        // Gold and Coin both write stGld and toggle the same two boxes, so if a quest lists both,
        // the later one in the list decides what is shown. Item and Follower rewards are not
        // displayed.
        for (int i = 0; i < questData.QuestConfig.GetRewardCount(); ++i)
        {
            switch (questData.QuestConfig.GetReward(i).Type)
            {
                case QuestConfig.Reward._Type.Exp:
                    this.stExp.Text = UIUtility.GetTextColorTag(GameDefines.colorExpBlue) + "+" + UIDlgTaskComplete.GetRewardCount(questData.QuestConfig.GetReward(i));
                    break;
                case QuestConfig.Reward._Type.Gold:
                    this.stGld.Text = UIUtility.GetTextColorTag(GameDefines.colorGoldYellow) + "+" + UIDlgTaskComplete.GetRewardCount(questData.QuestConfig.GetReward(i));
                    this.bxCoin.Hide(true);
                    this.bxGold.Hide(false);
                    break;
                case QuestConfig.Reward._Type.Coin:
                    this.stGld.Text = UIUtility.GetTextColorTag(GameDefines.uiRCnTxtClr) + "+" + UIDlgTaskComplete.GetRewardCount(questData.QuestConfig.GetReward(i));
                    this.bxCoin.Hide(false);
                    this.bxGold.Hide(true);
                    break;
                case QuestConfig.Reward._Type.Item:
                    break;
                case QuestConfig.Reward._Type.Follower:
                    break;
                default:
                    break;
            }
        }
        
        // Progress is the current step over the finish count, for example "2/5".
        this.stQpt.Text = this.questData.CurrentStep + "/" + this.questData.QuestConfig.FinishCount;
        // NPC challenge quests show the battle box and its background; other finish types hide
        // both.
        if (questData.QuestConfig.FinishType == QuestConfig._QuestFinishType.ChallengeNpc)
        {
            this.stBtlQpt.Text = "-1";
            this.bxBtl.Hide(false);
            this.bxBtlBG.Hide(false);
        }
        else
        {
            this.stBtlQpt.Text = string.Empty;
            this.bxBtl.Hide(true);
            this.bxBtlBG.Hide(true);
        }

        // A FinishLink of 0 hides the Do button.
        this.btDo.Hide(questData.QuestConfig.FinishLink == 0);
        RefreshListItem(this.questData.Started, this.questData.QuestConfig.EventQuest);

        UpdateDoButton();
    }

    /// <summary>
    /// Finished quests keep the button visible but disabled.
    /// </summary>
    private void UpdateDoButton()
    { 
        if (this.questData.Finished == true)
        {
            btDo.controlIsEnabled = false;
        }
        else
        {
            btDo.controlIsEnabled = true;
        }
    }

    /// <summary>
    /// Event quests show the activity badge; otherwise unstarted quests show the new badge;
    /// otherwise neither badge shows.
    /// </summary>
    private void RefreshListItem(bool started, bool isActivity)
    {
        
        if (isActivity)
        {
            bxNew.Hide(true);
            bxActivity.Hide(false);
        }
        else if(!started)
        {
            bxActivity.Hide(true);
            bxNew.Hide(false);
        }
        else
        {
            bxActivity.Hide(true);
            bxNew.Hide(true);
        }
        
    }

    /// <summary>
    /// The new flag is cleared locally and an update request is sent through RequestMgr, only on
    /// the first press.
    /// </summary>
    public override void OnDoQuest()
    {
        if (this.questData.IsNew)
        {
            this.questData.IsNew = false;
            RequestMgr.Inst.Request(new UpdateQuestNewFlagRequest(this.questData.QuestID));
        }
        // NPC challenge quests need battle points: with zero, the energy recovery dialog opens;
        // otherwise a combat request is sent with FinishLink as its target.
        if (this.questData.QuestConfig.FinishType == ClientServerCommon.QuestConfig._QuestFinishType.ChallengeNpc)
        {
            //检测体力
            if (PlayerCache.Inst.MyPlayer.AvatarData.BattlePoint == 0)
            {
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRecoverEnergy>().ShowDialog(ClientServerCommon.EnergyConfig._EnergyType.BattlePoint);
            }
            else
            {
                RequestMgr.Inst.Request(new CombatRequest(this.questData.QuestConfig.FinishLink, ClientServerCommon._CombatType.COMBAT_QUEST_CHALLENGENPC));
            }

     
        }
        else
        {
            // Other finish types open the UI identified by FinishLink, passing the quest's integer
            // user data.
            GameMain.Inst.GetSysModule<SysMainMenu>().ShowUI(this.questData.QuestConfig.FinishLink, this.questData.UserDataInt);
        }
    }

    private void GoToCombat(System.Object data)
    {
        GameMain.Inst.GetSysModule<SysMainMenu>().ShowBattle(typeof(UIPnlOpponents));
    }
}
