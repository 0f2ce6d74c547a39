/*
 * Base class for login modules. Run drops pending requests and cached player data, hides all UI,
 * and starts LoadingStep. LoadingStep adds a fresh loading module showing connecting text at 10%
 * and returns to the start scene if needed. Subclasses call base.Run first, then begin their own
 * login and implement the success and failure handlers.
 */
using UnityEngine;
using System.Collections;
using ClientServerCommon;


public abstract class SysLogin : SysModule
{
    public abstract void OnLoginSuccess(int loginType);
    public abstract void OnLoginFailed(string msg, string upgradeURL, string upgradeMessage);

    protected SysLogin()
	{
	}

	public override bool Initialize()
	{
		return true;
	}

	public override void Dispose()
	{
	}

	public override void OnUpdate()
	{
	}

	public override void OnGUIUpdate()
	{
	}

	public override void Run(object usd)
	{
        RequestMgr.Inst.DiscardAllRqsts();
        PlayerCache.Inst.ClearAllData();
		
		GameMain.Inst.GetSysModule<SysUIEnv>().HideUIMdls();
		// Started by name, so renaming LoadingStep breaks this silently. The body runs up to its
		// first yield at once, so the loading module already exists when a subclass's Run
		// continues.
		StartCoroutine("LoadingStep");
	}

    IEnumerator LoadingStep()
    {
        SysLoading sysLoading = GameMain.Inst.AddSysModule<SysLoading>(false);
        sysLoading.Load(null);
        sysLoading.SetLoadingText(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeSysLoadingAndLogin,
            "SysLogin_cs_svn_Text_Connecting"));
        sysLoading.ShowLoadingBar(true);

        GameMain.Inst.GetSysModule<SysFx>().StopAllMusic();

        sysLoading.SetLoadingStep(0.1f);

        if (GameMain.Inst.CurScene != GameMain.Inst.StartScene)
        {
            yield return sysLoading.ChangeScene(GameMain.Inst.StartScene);
            sysLoading.OnChangingSceneFinished();
        }
    }
}
