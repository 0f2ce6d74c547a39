/*
 * Password change dialog. OnOKClick requires both fields to match and the password to pass
 * StringValidator, then sends the MD5 hash in an UpdatePasswordRequest. ChangPWSuccess and
 * CodeChangeErrReport are public hooks for the outcome: success saves the hash to prefs, hides and
 * clears the dialog and shows a success message, and an error shows its text in messageCtrl.
 */
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;


/// <summary>
/// 用户修改密码
/// </summary>
public class UIDlgChgPassWord : UIModule
{
    public UITextField inputCtrl;
    public UITextField confirmIinputCtrl;
    public SpriteText messageCtrl;

    public override bool Initialize()
    {
        if (false == base.Initialize()) { return false; }
        return true;
    }

    public override bool Show()
    {
        if (false == base.Show()) { return false; }
        // Fields and message are emptied on every Show so that old input never reappears.
        ClearShow();
    	return true;
    }
	
	/// <summary>
	/// 密码修改成功
	/// </summary>
	public void ChangPWSuccess()
	{
		SysPrefs prefs = GameMain.Inst.GetSysModule<SysPrefs>();
		// Reads inputCtrl.Text before ClearShow below empties it, so this order must be kept.
		prefs.Password = GameDefines.GetMd5Hash(inputCtrl.Text);
		prefs.Save();
		Hide();
		ClearShow();
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(
			 ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgChgPassWord,
                                "UIDlgChgPassWord_Text_Success_tilte"),
			 ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgChgPassWord,
                                "UIDlgChgPassWord_Text_Success_contents"));	
	}
	
	/// <summary>
	/// 修改时出现错误提示
	/// </summary>
	/// <param name="errMsg"></param>
	public void CodeChangeErrReport(string errMsg)
	{
		messageCtrl.Text = errMsg;	
	}
	
	/// <summary>
	/// 密码修改
	/// </summary>
	/// <param name="btn"></param>
    private void OnOKClick(UIButton btn)
    {
        string reportMsg = string.Empty;
        if (inputCtrl.Text != confirmIinputCtrl.Text)
        {
            messageCtrl.Text = ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeUIDlgChgPassWord,
                        "UIDlgChgPassWord_Text_msg");
        }
        else if (CheckCode(inputCtrl.Text, out reportMsg))
        {
            // Only the MD5 hash is sent, the same form that ChangPWSuccess stores in prefs.
            RequestMgr.Inst.Request(new UpdatePasswordRequest(GameDefines.GetMd5Hash(inputCtrl.Text)));
        }
        else
        {		
            messageCtrl.Text = reportMsg;
        }
    }

    private void OnCloseClick(UIButton btn)
    {
        Hide();
    }

    /// <summary>
    /// 验证字符规则
    /// </summary>
    /// <param name="password"></param>
    /// <param name="errReport"></param>
    /// <returns></returns>
    private bool CheckCode(string password, out string errReport)
    {
        // Validator result 0 passes, and 1 reports the length error string. Any other value fails
        // with an empty message, which OnOKClick then shows as blank text.
        switch (StringValidator.validPassword(password))
        {
            case 0:
                errReport = string.Empty;
                return true;
            case 1:
                errReport = ConfigDatabase.stringsConfig.GetString(GameDefines.strSrvErr, "E_GAME_UPDATE_PASSWORD_LENGTH_NOT_VALID");
                return false;
            default:
                errReport = string.Empty;
                return false;
        }
    }
    private void ClearShow()
    {
        messageCtrl.Text = string.Empty;
        inputCtrl.Text = string.Empty;
        confirmIinputCtrl.Text = string.Empty;
    }

}
