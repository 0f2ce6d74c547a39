/*
 * Collects a new account name and checks it with StringValidator. On success it hides the window
 * and asks SysLogin_Normal to create the account; on failure it writes the reason under the field.
 * Show clears the field and the error text each time, and closing returns to the login dialog with
 * empty inputs.
 */
using UnityEngine;
using ClientServerCommon;

public class UIDlgRegister : UIModule
{
    public UIButton btnOK;
    public UIButton btnClose;
    public UITextField codeText1;

    public SpriteText textSp;
    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }

        codeText1.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);

        // Placeholder shown in the empty field, coloured by the tag set above.
        codeText1.textPlaceHolder = "New Account";

        return true;
    }


    #region BEGIN NGUI EVENT CALLBACK
    private void OnOKClick(UIButton btn)
    {
        string strErr = string.Empty;
        // The typed name is validated before it leaves this dialog; an invalid name keeps the
        // dialog open.
        if (CheckName(codeText1.Text, out strErr))
        {
            Hide();
            GameMain.Inst.GetSysModule<SysLogin_Normal>().CreateAccount(codeText1.Text);
        }
        else
        {
            textSp.Text = strErr;
        }
    }
    #endregion

    #region UTILITY

    private bool CheckName(string accName, out string errReport)
    {
        // Code 0 accepts the name, codes 1 and 2 map to the length and format error strings, and
        // any other code rejects the name with an empty message.
        int returnValue = StringValidator.validUserName(accName);
        switch (returnValue)
        {
            case 0:
                errReport = string.Empty;
                return true; // valad account name
            case 1:
                errReport = ConfigDatabase.stringsConfig.GetString(GameDefines.strSrvErr, "E_AUTH_CREATE_ACCOUNT_NAME_LENGTH_NOT_VALID");
                return false;
            case 2:
                errReport = ConfigDatabase.stringsConfig.GetString(GameDefines.strSrvErr, "E_AUTH_CREATE_ACCOUNT_NAME_FORMAT_NOT_VALID");
                return false;
            default:
                errReport = string.Empty;
                return false;
        }
    }

    #endregion


    // when web mode warns error
    public void RegisterErrReport(string errMsg)
    {
        // Lets other code show an error in the same label that validation uses.
        textSp.Text = errMsg;
    }


    private void OnCloseClick(UIButton btn)
    {
        Hide();
        // Hide keeps the typed text, so the fields are cleared here before switching back to
        // login.
        ClearShow();
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgLogin>().ShowLogin(string.Empty,string.Empty);

    }

    #region UIModule

    public override void Hide()
    {
        base.Hide();
    }

    public override bool Show()
    {
        if (false == base.Show()) return false;
        ClearShow();
        return true;
    }

    private void ClearShow()
    {
        textSp.Text = string.Empty;
        codeText1.Text = string.Empty;
    }

    public override void Dispose()
    {
        base.Dispose();
    }

    #endregion
}
