using UnityEngine;

/// <summary>
/// The panel of a UIModule screen: shows and hides it on top of the other shown panels (depth and
/// scale from SysUIEnv's UIPanelMgrEx) and finds its controls by name. maskBtn, when set, is the
/// full-screen button behind a dialog.
/// </summary>
public class UIPanelEx : UIPanel
{
    public UIButton maskBtn;

    private bool shown = false;

    public bool IsShown
    {
        get { return shown; }
    }

    public GameObject Obj
    {
        get { return gameObject; }
    }

    public UIButton MaskBtn
    {
        get { return maskBtn; }
    }

    /// <summary>
    /// A second Show while shown does nothing; the panel keeps its place in the stack.
    /// </summary>
    public void Show()
    {
        if (shown)
        {
            return;
        }

        shown = true;
        UIPanelMgrEx mgr = GameMain.Inst.GetSysModule<SysUIEnv>().UIPnlMgr;
        float scl = mgr.UIModuleScaleRate;
        transform.localScale = new Vector3(scl, scl, scl);
        Vector3 pos = transform.localPosition;
        pos.z = mgr.PushPanel(this);
        transform.localPosition = pos;
        StartTransition(UIPanelManager.SHOW_MODE.BringInForward);
    }

    public void Hide()
    {
        if (!shown)
        {
            return;
        }

        shown = false;
        GameMain.Inst.GetSysModule<SysUIEnv>().UIPnlMgr.PopPanel(this);
        StartTransition(UIPanelManager.SHOW_MODE.DismissForward);
    }

    public GameObject FindCtrlObj(string name)
    {
        return ObjectUtility.FindChildObject(gameObject, name);
    }

    /// <summary>
    /// The component T on the first object below the panel with this name, or null.
    /// </summary>
    public T FindCtrl<T>(string name) where T : Component
    {
        GameObject obj = FindCtrlObj(name);
        return (obj != null ? obj.GetComponent<T>() : null);
    }
}
