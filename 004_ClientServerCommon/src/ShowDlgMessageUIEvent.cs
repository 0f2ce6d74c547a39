/*
 * Shows the message dialog from a UI event, returning false while that dialog is already open and
 * true otherwise; when the data is not a UIDlgMessage.ShowData it logs an error instead of
 * showing.
 */
using UnityEngine;

public class ShowDlgMessageUIEvent : SysUIEnv.UIModleShowEvent
{
    public ShowDlgMessageUIEvent(object data)
        : base(data)
	{
    }

    public override bool Execute()
    {
        var uiEnvSys = GameMain.Inst.GetSysModule<SysUIEnv>();

        var uiDlg = uiEnvSys.GetUIModule<UIDlgMessage>();
        if (uiDlg.IsShown)
            return false;

        var showData = data as UIDlgMessage.ShowData;
        if (showData == null)
        {
            Debug.LogError("has no valid data to show UI");
            return true;
        }

        uiDlg.ShowDialog(showData);
        this.UIModule = uiDlg;
        return true;
    }
}
