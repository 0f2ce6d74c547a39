/*
 * Runs the loading screen. Show resets the progress bar and fills in the version text and a random
 * loading tip. AfterShow then shows or hides the bar and tip according to the last ShowLoadingBar
 * choice. While loading runs, callers move the bar with SetStep and label it with SetLdText.
 */
using WeldaNix;
using ClientServerCommon;

public class UIPnlLoading : UIModule
{
    public UIButton tipsUI;

    public UIProgressBar ldBar;
    public SpriteText versionNumber;
    /// <summary>
    /// Holds the last value passed to ShowLoadingBar. AfterHide calls ShowLoadingBar(false), so
    /// after a hide the next show keeps the bar and tip hidden unless ShowLoadingBar(true) is
    /// called again.
    /// </summary>
    bool ldBarSw = true;

    public override void Dispose()
    {
        base.Dispose();
    }

    public override bool Show()
    {
        if (!base.Show())
        {
            return false;
        }

        ldBar.Value = 0;
        UIMainMenuTemplate uiTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();
        versionNumber.Text = string.Format(uiTemplate.textTemplate.GetString("UIVersionNumber"), BundlePlugin.GetMainBundleVersion());

        // The strings config can still be null when this screen appears, and then the tip is left
        // empty.
        if (ConfigDatabase.stringsConfig != null)
        {
            tipsUI.Text = ConfigDatabase.stringsConfig.GetAnRandomLoadingTips();
        }
        else
        {
            tipsUI.Text = string.Empty;
        }

        return true;
    }

    public override void Hide()
    {
        base.Hide();
    }

    public override void AfterShow()
    {
        base.AfterShow();

        ShowLoadingBar(ldBarSw);
    }
    public override void AfterHide()
    {
        base.AfterHide();

        ShowLoadingBar(false);
    }
    public void SetStep(float step)
    {
        ldBar.Value = step;
    }

    public void SetLdText(string msg)
    {
        ldBar.Text = msg;
    }

    public void ShowLoadingBar(bool show)
    {
        ldBarSw = show;
        ldBar.Hide(!show);
        tipsUI.Hide(!show);
    }

    private void OnPushSale(UIButton btn)
    {
        // Only the Tencent publisher (the one with the AppleJuice plugin) opens the more-apps
        // view; for every other publisher the button does nothing.
        if (ConfigDatabase.clientConfig.Publisher == ClientServerCommon._ProductPublisher.Tencent)
        {
            AppleJuicePlugin.LaunchMoreAppView(); 
        }
    }
}
