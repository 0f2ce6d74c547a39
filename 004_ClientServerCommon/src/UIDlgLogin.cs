/*
 * Account login dialog that sets input placeholders on init and clears the error text on each
 * Show. It passes the account and an MD5 hash of the password to the normal login system. Join
 * switches to the register dialog, and the Facebook button starts Facebook login.
 */
using ClientServerCommon;
using UnityEngine;

public class UIDlgLogin : UIModule
{	
	public SpriteText errorCtrl;
	public UITextField accountInputCtrl;
	public UITextField passwordInputCtrl;
	
	public UIDlgLogin()
	{
	}

	public override bool Initialize()
	{
		if( !base.Initialize() )
		{
	        return false;
	    }

		accountInputCtrl.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);
		accountInputCtrl.textPlaceHolder         = "Account";

		passwordInputCtrl.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);
		passwordInputCtrl.textPlaceHolder         = "Password";

		return true;
	}

	public void ShowLogin(string acc, string pwd)
	{
		Show();

		accountInputCtrl.Text = acc;
		passwordInputCtrl.Text = pwd;
	}

	public override bool Show()
	{
	    if (!base.Show())
	    {
			return false;
		}

		errorCtrl.Text  = string.Empty;

		return true;
	}

	public void SetErrDsc(string msg)
	{
		errorCtrl.Text = msg;
	}

	private void OnJoin(UIButton btn)
	{
		Hide();

		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgRegister>().Show();
	}

	private void OnOk(UIButton btn)
	{
		string acc = accountInputCtrl.Text;
		// An empty password is passed on as an empty string rather than as the hash of an empty
		// string.
		string pwd = passwordInputCtrl.Text != string.Empty ? GameDefines.GetMd5Hash(passwordInputCtrl.Text): string.Empty;

		GameMain.Inst.GetSysModule<SysLogin_Normal>().Login(acc, pwd);
	}

    private void OnClickFaceBook(UIButton btn)
    {
        GameMain.Inst.GetSysModule<SysLogin_Normal>().FacebookLogin();
    }
}
