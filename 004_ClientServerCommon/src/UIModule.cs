using UnityEngine;

/// <summary>
/// Base of every screen. SysUIEnv creates it from its prefab, calls Initialize once and UpdateUI
/// every frame; Show and Hide bring its panel in and out.
/// </summary>
public abstract class UIModule : MonoBehaviour
{
    /// <summary>
    /// A persistent module stays loaded when SysUIEnv.DisposeUIMdls unloads the others.
    /// </summary>
    public bool persistent;

    protected UIPanelEx pnl;

    /// <summary>
    /// Time.time at which a delayed Show runs; 0 when none is waiting.
    /// </summary>
    private float delayShowTime;

    public UIPanelEx PnlEx
    {
        get { return pnl; }
    }

    public GameObject PnlObj
    {
        get { return pnl.Obj; }
    }

    public bool IsShown
    {
        get { return pnl != null && pnl.IsShown; }
    }

    /// <summary>
    /// True while the panel is on its way in (a delayed Show still waiting).
    /// </summary>
    protected bool InAnim
    {
        get { return delayShowTime > 0; }
    }

    public virtual bool Initialize()
    {
        pnl = GetComponent<UIPanelEx>();
        if (pnl == null)
        {
            // A prefab without its own panel gets one.
            pnl = gameObject.AddComponent<UIPanelEx>();
        }
        // Under the UI root, which outlives scene changes, so a screen (the loading screen above all)
        // stays across a level load.
        ObjectUtility.AttachToParentAndResetLocalTrans(GameMain.Inst.GetSysModule<SysUIEnv>().UIRoot, gameObject);
        return true;
    }

    public virtual void Dispose()
    {
        delayShowTime = 0;
        if (pnl != null)
        {
            pnl.Hide();
        }
    }

    /// <summary>
    /// False before Initialize. Showing a shown module again keeps it where it is.
    /// </summary>
    public virtual bool Show()
    {
        if (pnl == null)
        {
            return false;
        }
        delayShowTime = 0;
        pnl.Show();
        AfterShow();
        return true;
    }

    public virtual void Hide()
    {
        delayShowTime = 0;
        pnl.Hide();
        AfterHide();
    }

    /// <summary>
    /// Shows the module after delay seconds, unless it is shown or hidden before then.
    /// </summary>
    public void DelayShow(float delay)
    {
        delayShowTime = Time.time + delay;
    }

    /// <summary>
    /// Called once the panel has come in.
    /// </summary>
    public virtual void AfterShow()
    {
    }

    /// <summary>
    /// Called once the panel has gone out.
    /// </summary>
    public virtual void AfterHide()
    {
    }

    public virtual void UpdateUI()
    {
        if (delayShowTime > 0 && Time.time >= delayShowTime)
        {
            Show();
        }
    }
}
