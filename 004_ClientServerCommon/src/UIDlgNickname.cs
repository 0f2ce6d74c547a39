/*
 * Lets the player choose a new name: Show empties the input field and OK validates the text with
 * StringValidator. A valid name is sent to the server, written into the cached social unit, and
 * the dialog closes. Too-long or badly formed names open the shared message dialog with a
 * localized error and leave this dialog open.
 */
using System.Text;
using ClientServerCommon;

public class UIDlgNickname : UIModule
{
    public UITextField nameInputCtrl;

    public override bool Show()
    {
        if (!base.Show())
            return false;

        nameInputCtrl.Text = string.Empty;

        return true;
    }

    private void OnCloseClick(UIButton btn)
    {
        Hide();
    }

    private void OnOKClick(UIButton btn)
    {
        int result = StringValidator.validUserName(nameInputCtrl.Text);
        string errText = string.Empty;

        switch (result)
        {
            case (int)StringValidator.UserNameResult.VALID:
                
                RequestMgr.Inst.Request(new UpdateNameRequest(nameInputCtrl.Text));

                // The cached name changes as soon as the request is issued.
                PlayerCache.Inst.MyPlayer.AvatarData.SocialUnit.ThirdPartyName = nameInputCtrl.Text;
                
                Hide();
                break;

            case (int)StringValidator.UserNameResult.TOO_LONG:
                errText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strSrvErr, "E_AUTH_CREATE_ACCOUNT_NAME_LENGTH_NOT_VALID");
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(errText);
                break;

            case (int)StringValidator.UserNameResult.INVALID:
                errText = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strSrvErr, "E_AUTH_CREATE_ACCOUNT_NAME_FORMAT_NOT_VALID");
                GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(errText);
                break;

            // Any other validation result does nothing, and the dialog stays open.
            default:
                break;
        }
    }
}
