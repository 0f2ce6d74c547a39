/*
 * Shows the loading panel and moves its progress toward a target value, then removes itself.
 * Initialize fetches the panel, which the other methods use, so it must run first. Load shows the
 * panel with other UI hidden, pauses the tutorial and stores a finish callback. Callers raise the
 * target with SetLoadingStep, and OnUpdate advances the current value toward it each frame. When
 * the value reaches exactly 1, OnUpdate fires the callback once, hides the panel, resumes the
 * tutorial and deletes this module, so a new one must be added for the next load.
 */
using UnityEngine;
using ClientServerCommon;

public class SysLoading : SysModule {
	public delegate void LoadingFinishedDelegate();

    private LoadingFinishedDelegate loadingFinishedDel;

    /// <summary>
    /// Progress units per second: at 0.5, going from 0 to a target of 1 takes about two seconds.
    /// </summary>
    private float stepSpeedPerSecond = 0.5f;
    private float currentStep;
    private float destStep;

	private string dstScnName = string.Empty;
    private bool scnChanging;

    private UIPnlLoading uiLdMdl;

	public override bool Initialize()
	{
        uiLdMdl = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlLoading>();

		return true;
	}

	public override void Dispose()
	{
        GameMain.Inst.GetSysModule<SysUIEnv>().UnloadUIModule(typeof(UIPnlLoading));
        uiLdMdl = null;
	}

	public override void Run(object userData)
	{
	}

	public override void OnUpdate()
	{
        if (uiLdMdl.IsShown)
        {
            // Mathf.Min caps the advance at destStep. With a 0.02 s frame the value rises by 0.01,
            // and it lands exactly on the target instead of overshooting it.
            currentStep = Mathf.Min(currentStep + stepSpeedPerSecond * Time.smoothDeltaTime,
                destStep);
            if (currentStep != destStep)
            {
                uiLdMdl.SetStep(currentStep);
            }
        }

        // Exact equality works because currentStep only reaches 1 by being capped to a destStep of
        // exactly 1.
        if (currentStep == 1)
        {
            if (loadingFinishedDel != null)
            {
                loadingFinishedDel();
                loadingFinishedDel = null;
            }

            HideLoading();
        }
	}

	public override void OnGUIUpdate()
	{
	}

    public void ShowLoadingBar(bool show)
    {
        uiLdMdl.ShowLoadingBar(show);
    }

    public void SetLoadingText(string msg)
    {
        uiLdMdl.SetLdText(msg);
    }

    public void SetCurrentLoadingStep(float newStep)
    {
        // Capped at destStep so progress never runs past the target; there is no lower clamp, and
        // the login flows pass 0 here to restart the bar.
        currentStep = Mathf.Min(newStep, destStep);
    }

    public void SetLoadingStep(float newStep)
    {
        // 设置最终进度
        destStep = Mathf.Clamp(newStep, 0, 1f);
        // 如果当前进度比 destStep 大
        // 设置当前进度为destStep，防止忽然“倒退”的现象
        currentStep = Mathf.Min(currentStep, destStep);
        // 防止连接场景过程中，进度条被隐藏
        uiLdMdl.SetStep(currentStep);
    }

    public void Load(LoadingFinishedDelegate loadingFinishedDel)
    {
        if (uiLdMdl == null)
        {
            return;
        }

        this.loadingFinishedDel = loadingFinishedDel;

        GameMain.Inst.GetSysModule<SysUIEnv>().HideUIMdls(typeof(UIPnlLoading));

        ShowLoading();

        if (ConfigDatabase.stringsConfig != null)
        {
            uiLdMdl.SetLdText(ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkCodeSysLoadingAndLogin,
                "SysLoading_Text_Loading"));
        }

        ShowLoadingBar(true);

        GameObjectPoolManager.Singleton.FreeMemory();
    }

	public AsyncOperation ChangeScene(string scnName)
	{
		// The start scene loads synchronously and returns null, which a coroutine's yield treats
		// as a one-frame wait. Other names lose any directory prefix, so with a '/' separator
		// "Scenes/Battle" becomes "Battle". A name with no separator is kept whole, because
		// LastIndexOf returns -1.
		if (scnName == GameMain.Inst.StartScene)
		{
			dstScnName = scnName;
			Application.LoadLevel(scnName);

			return null;
		}
		else
		{
			// dstScnName 不包含路径
        	dstScnName = scnName.Substring(scnName.LastIndexOf(PathUtility.DirChar) + 1);
			return Application.LoadLevelAsync(dstScnName);
		}
	}

	public void OnChangingSceneFinished()
	{
		GameMain.Inst.NoticeScnChg(dstScnName);
	}
	
	private void ShowLoading()
    {
        if (!uiLdMdl.IsShown)
        {
            uiLdMdl.Show();
        }

        if (ConfigDatabase.clientConfig.Publisher == 3)
        {
            GalviTraPlugin.ShowCrossSellButton();
        }

        SysTutorial tutSys = GameMain.Inst.GetSysModule<SysTutorial>();
        if (tutSys != null)
        {
            tutSys.Pause = true;
        }
    }

	private void HideLoading()
    {
        uiLdMdl.Hide();

        if (ConfigDatabase.clientConfig.Publisher == 3)
        {
            GalviTraPlugin.HideCrossSellButton();
        }

        SysTutorial tutSys = GameMain.Inst.GetSysModule<SysTutorial>();
        if (tutSys != null)
        {
            tutSys.Pause = false;
        }

        GameMain.Inst.DelSysModule<SysLoading>();
    }
}
