/*
 * Stores the server's announcement list and the flag for showing an announcement tip in the player
 * cache. When the reply asks for it, the billboard is queued to open. The outcome is then reported
 * to SysQueryData by request ID. Success and the PrcErr path both call OnQueryOtherData, with
 * false and an empty message or with true and the error text.
 */
using System;
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class QueryAnnouncementListResponse : Response
{
    private List<Announcement> announcementList;
    private bool autoPopup;
    private bool showTip;
	public QueryAnnouncementListResponse(int pRqstID, List<Announcement> amtList,bool autoPopup,bool showTip)
        : base(pRqstID)
    {
        this.announcementList = amtList;
        this.autoPopup = autoPopup;
        this.showTip=showTip;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public QueryAnnouncementListResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if(!base.Execute(request))
        {
            return false;
        }
        // The reply's list reference replaces the cached list as a whole and is not merged with
        // it.
        PlayerCache.Inst.AnnouncementList = this.announcementList;
		PlayerCache.Inst.ShowAnnouncementTip = this.showTip;
		// As with the init data, an auto-popup reply opens the billboard.
		if (this.autoPopup)
		{
			GameMain.Inst.GetSysModule<SysUIEnv>().AddShowEvent(new ShowBillboardUIEvent(null));
		}
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(this.ReuqestID, false, System.String.Empty);
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        GameMain.Inst.GetSysModule<SysQueryData>().OnQueryOtherData(this.ReuqestID, true, pErrMsg);
    }
}
