/*
 * Lists pending applicants to the player's guild from PlayerCache.ApplicantList and lets the
 * player accept or refuse each one. Show builds one pooled row per applicant, with handlers for
 * accepting, refusing and viewing the applicant's profile. Accepting or refusing sends a confirm
 * request and drops the message from the cached list, and hiding empties the scroll list.
 */
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;
using WeldaNix;
using UnityEngine;

public class UIDlgUnionApplyConfirm : UIModule
{
    public SpriteText txTitle = null;
    public UIButton btnClose = null;
	
    public UIScrollList scrollist = null;
    public GameObjectPool unionItemPool = null;

    public SpriteText txNotice = null;


	// Use this for initialization
    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        // With no applicants, Show sets the notice and returns true without touching the rows.
        if (PlayerCache.Inst.ApplicantList == null || PlayerCache.Inst.ApplicantList.Count == 0)
        {
            txNotice.Text = ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionApplyConfirm_Text_NoApplicant");
            return true;
        }
        else
        {
            txNotice.Text = string.Empty;
        }

        ClearData();

        for (int i = 0; i < PlayerCache.Inst.ApplicantList.Count; i++)
        {
            UnityEngine.GameObject item = unionItemPool.AllocateItem();
            UIElemUnionListItem itemScript = item.GetComponent<UIElemUnionListItem>();
            itemScript.SetUnionConfirmData(i % 2, PlayerCache.Inst.ApplicantList[i], this, "OnClickOK", "OnClickRefuse", "OnClickIcon");
            scrollist.AddItem(item);
        }

        return true;
    }
	
	public void OnClickIcon(UIButton btn)
    {
        Debug.Log("OnClickIcon");

        // Icon buttons carry the applicant's DefaultMessage in Data, while the accept and refuse
        // buttons carry the row script.
        DefaultMessage messageItem = btn.Data as DefaultMessage;
        MiniSocialUnit person = PlayerCache.Inst.GetSocialUnit(messageItem);

        RequestMgr.Inst.Request(
            new QueryPlayerDataRequest(person.GameAccountID, (int)GameDefines.PlayerViewRequestAction.DIRECT_VIEW, UIDlgPlayerProfile.Mode.PlayerInfo));
    }
    
    public void OnClickOK(UIButton btn)
    {
        Debug.Log("OnClickOK");

        UIElemUnionListItem itemScript = btn.Data as UIElemUnionListItem;
        DefaultMessage messageItem = itemScript.ApplicantMessage;
        MiniSocialUnit person = PlayerCache.Inst.GetSocialUnit(messageItem);

        // The true argument accepts; OnClickRefuse sends the same request with false.
        RequestMgr.Inst.Request(new ConfirmJoinGuildRequest(person, true, messageItem.MessageID));

        // Both buttons are disabled so one applicant cannot be answered twice. The row stays in
        // the list until the dialog is rebuilt.
        itemScript.btnConfirm.controlIsEnabled = false;
        itemScript.btnRefuse.controlIsEnabled = false;

        // Removing the message from the cache keeps it out of the list the next time Show runs.
        PlayerCache.Inst.ApplicantList.Remove(messageItem);
    }

    public void OnClickRefuse(UIButton btn)
    {
        Debug.Log("OnClickRefuse");

        UIElemUnionListItem itemScript = btn.Data as UIElemUnionListItem;
        DefaultMessage messageItem = itemScript.ApplicantMessage;
        MiniSocialUnit person = PlayerCache.Inst.GetSocialUnit(messageItem);

        RequestMgr.Inst.Request(new ConfirmJoinGuildRequest(person, false, messageItem.MessageID));

        itemScript.btnConfirm.controlIsEnabled = false;
        itemScript.btnRefuse.controlIsEnabled = false;

        PlayerCache.Inst.ApplicantList.Remove(messageItem);
    }

    public override void Hide()
    {
        ClearData();
        base.Hide();
    }

    private void OnClose(UIButton btn)
    {
        Hide();
    }

    private void ClearData()
    {
        scrollist.ClearList(false);
    }
}
