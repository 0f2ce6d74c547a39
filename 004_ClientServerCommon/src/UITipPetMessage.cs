/*
 * Drives a message bubble that follows a pet on screen. It alternates between a "special" summary
 * of new counts or a lost-castle notice, and idle lines drawn at random from a pool.
 * ShowTipPetMessageUIEvent is the entry point: without text it asks for the summary, with text it
 * adds the text to the idle pool. PetMessageUpdate is called with the pet's world position; it
 * advances curTime, which decides what is shown, and keeps the panel above the pet. With
 * tipShowTime 10, the counts cover seconds 0–5, a lost-castle notice can replace them after 5, and
 * everything is cleared at 10.
 */
using System.Collections.Generic;
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class ShowTipPetMessageUIEvent : SysUIEnv.UIModleShowEvent
{
    private string contents;

    public ShowTipPetMessageUIEvent(object data) : base(data)
    {
        if (null != data)
        {
            // Data that is not a string becomes empty, which leads to the summary path in Execute.
            contents = data as string ?? string.Empty;
        }
        else
        {
            contents = string.Empty;
        }
    }

    public override bool Execute()
    {
        SysUIEnv sysUIEnv = GameMain.Inst.GetSysModule<SysUIEnv>();
        UITipPetMessage uiTipPetMessage = sysUIEnv.GetUIModule<UITipPetMessage>();
        if (uiTipPetMessage.IsShown)
        {
            // Returning false means the event is not executed while the panel is already showing.
            return false;
        }
        else
        {
            if (contents == string.Empty)
            {
                uiTipPetMessage.Show();
            } else
            {
                // With text, the string only joins the idle pool; the panel is not shown here, yet
                // the module is still reported to the event.
                uiTipPetMessage.AddPetMessage(contents, 0f);
            }
            
            UIModule = uiTipPetMessage;
            
            return true;
        }
    }
}


/// <summary>  
///  
/// 驯养宠物的混处信息提示的显示控制类
///  
/// </summary>  
public class UITipPetMessage : UIModule
{
    /// <summary>
    /// Seconds since the current message cycle began. PetMessageUpdate adds to it; ClearData and
    /// each idle pick reset it.
    /// </summary>
    private float curTime;
    /// <summary>
    /// Set by Show and cleared by ClearData; it picks which branch PetMessageUpdate takes.
    /// </summary>
    private bool showSpecialMessage = false;
    public float tipShowTime = 10.0f;

    private List<string> petIdleMessages = new List<string>();
    private string idleMessage = string.Empty;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <returns></returns>
    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        // The pool starts with one empty entry, and picking it keeps the idle bubble hidden for
        // that cycle.
        petIdleMessages.Add(string.Empty);

        return true;
    }

    public UIChildLayoutControl layoutController;

    public UIBox helpCountCtrl;
    public UIBox failCountCtrl;
    public UIBox fleeCountCtrl;
    public UIBox privateMsgCtrl;

    public UIButton bgBoarder;
    public SpriteText msgText;

    /// <summary>
    /// 显示
    /// </summary>
    /// <returns></returns>
    public override bool Show()
    {
        // Set even when Show then returns false, so PetMessageUpdate still runs the special branch
        // and calls ClearData once curTime reaches tipShowTime.
        showSpecialMessage = true;

        if (curTime <= tipShowTime / 2f)
        {
            int followerHelpCount = PlayerCache.Inst.GetGatherableFollowerWorkCount();
            // With nothing new to report, the panel stays closed.
            if (followerHelpCount == 0 && PlayerCache.Inst.NewFailMessageCount == 0 && PlayerCache.Inst.NewSlaveFleeMessageCount == 0
                && PlayerCache.Inst.NewPrivateMessageCount == 0)
            {
                return false;
            }

            //显示消息模块
            if (!base.Show())
            {
                return false;
            }

            msgText.Text = string.Empty;

            failCountCtrl.Text = PlayerCache.Inst.NewFailMessageCount.ToString();
            // Each count row's parent is hidden in the layout when its count is zero, so only
            // non-zero rows appear.
            layoutController.HideChildObj(failCountCtrl.transform.parent.gameObject, PlayerCache.Inst.NewFailMessageCount == 0);

            fleeCountCtrl.Text = PlayerCache.Inst.NewSlaveFleeMessageCount.ToString();
            layoutController.HideChildObj(fleeCountCtrl.transform.parent.gameObject, PlayerCache.Inst.NewSlaveFleeMessageCount == 0);

            helpCountCtrl.Text = followerHelpCount.ToString();
            layoutController.HideChildObj(helpCountCtrl.transform.parent.gameObject, followerHelpCount == 0);

            privateMsgCtrl.Text = PlayerCache.Inst.NewPrivateMessageCount.ToString();
            layoutController.HideChildObj(privateMsgCtrl.transform.parent.gameObject, PlayerCache.Inst.NewPrivateMessageCount == 0);
        }
        else
        {
            // In the second half, only the lost-castle case shows anything; otherwise the method
            // returns true without opening the panel.
            if (PlayerCache.Inst.CastleLostMsgType == (byte)_LostCastleMsgType.LOST_CASTLE_BY_OTHERS &&
                curTime > tipShowTime / 2f)
            {
                if (!base.Show())
                {
                    return false;
                }

                msgText.Text = ConfigDatabase.stringsConfig.GetString("Code_TipPetMessage", "TipPetMessage_Text_LostCastleByOthers");
                layoutController.HideAllChildObjWithoutChangingSize(150, 32);
            }
        }

        return true;
    }

    public bool ShowIdlePetMessage(string messageContents)
    {
        // Returns false while pnl reports shown. PetMessageUpdate calls this every frame, so the
        // text and size are set only on the first successful call of a cycle.
        if (pnl.IsShown)
        {
            return false;
        }

        if (messageContents.Equals(string.Empty))
        {
            return false;
        }

        if (!base.Show())
        {
            return false;
        }

        msgText.Text = messageContents;
        // The box is sized to the text plus 10 wide and 8 tall of padding.
        layoutController.HideAllChildObjWithoutChangingSize(msgText.PixelSize.x + 10f, msgText.PixelSize.y + 8f);

        return true;
    }

    public void AddPetMessage(string newMsg, float percentShow)
    {
        // Duplicate strings are skipped, so each line has the same chance of being picked.
        if (!petIdleMessages.Contains(newMsg))
        {
            petIdleMessages.Add(newMsg);
        }
        else
        {
            Debug.Log("String has been added.");
        }
    }
    
    /// <summary>
    /// 隐藏
    /// </summary>
    public override void Hide()
    {
        base.Hide();
    }

    /// <summary>
    /// 清空数据
    /// </summary>
    public void ClearData()
    {
        //Clear the icon visible flag of Mail Cat
        GameObject petObj = GameObject.Find("NPC_MailCat_ani");
        if (petObj == null)
        {
            return;
        }

        MailCat petMailCat = petObj.GetComponent<MailCat>();
        petMailCat.HasNewMessage = false;
        PlayerCache.Inst.CastleLostMsgType = (byte)_LostCastleMsgType.Unknown;

        curTime = 0;
        idleMessage = string.Empty;
        showSpecialMessage = false;
    }
    
    /// <summary>
    /// 点击宠物提示事件处理
    /// </summary>
    /// <param name="btn">UIButton.</param> 
    void OnClickPetUI(UIButton btn)
    {
        Hide();
        ClearData();
    }

    /// <summary>
    /// 宠物头像位置更新
    /// </summary>
    public void PetMessageUpdate(Vector3 petPosition)
    {
        curTime += Time.deltaTime;

        if (showSpecialMessage)
        {
            if (curTime > tipShowTime / 2f && PlayerCache.Inst.CastleLostMsgType == (byte)_LostCastleMsgType.LOST_CASTLE_BY_OTHERS)
            {
                // Hide followed by Show rebuilds the panel in its lost-castle form, because
                // curTime is now past half. Clearing the flag makes this happen only once per
                // cycle.
                Hide();
                Show();
                PlayerCache.Inst.CastleLostMsgType = (byte)_LostCastleMsgType.Unknown;
            }
            else if (curTime >= tipShowTime)
            {
                Hide();
                ClearData();
                return;
            }
        }
        else
        {
            //Show idle tips of pet every 20 seconds
            if (((PlayerCache.Inst.TimeSinceLoginTime / 1000) % 20 == 1) && !pnl.IsShown)
            {
                curTime = 0f;
                int index = Random.Range(0, petIdleMessages.Count);
                idleMessage = petIdleMessages[index];
            }

            // The idle line stays up until curTime reaches tipShowTime; after that it is hidden
            // and cleared, and positioning is skipped.
            if (curTime < tipShowTime && !idleMessage.Equals(string.Empty))
            {
                ShowIdlePetMessage(idleMessage);
            }
            else
            {
                Hide();
                idleMessage = string.Empty;
                return;
            }
        }

        // The pet's world position is projected through the main camera to screen space and then
        // into UI camera world space.
        Vector3 finalPos = Camera.main.WorldToScreenPoint(petPosition);
        finalPos = GameMain.Inst.GetSysModule<SysUIEnv>().UICam.ScreenToWorldPoint(finalPos);

        finalPos.z = pnl.Obj.transform.position.z;
        // Subtracting −70 raises the panel by 70 times UIModuleScaleRate; at scale 1.5 that is 105
        // above the pet.
        finalPos.y -= -70f * GameMain.Inst.GetSysModule<SysUIEnv>().UIModuleScaleRate;

        pnl.Obj.transform.position = finalPos;
    }
}
