using System.Collections.Generic;

/// <summary>
/// Stacks the shown UIPanelEx panels in depth: the first shown sits at BottomMostPanelZ and each
/// later one PanelSpaceZ nearer the camera, so the newest panel is drawn and hit first.
/// </summary>
public class UIPanelMgrEx
{
    private const float bottomMostPanelZ = 0.0f;
    private const float panelSpaceZ = -10.0f;

    private List<UIPanelEx> shownPanels = new List<UIPanelEx>();
    private float uiModuleScaleRate = 1.0f;

    public float BottomMostPanelZ
    {
        get { return bottomMostPanelZ; }
    }

    public float PanelSpaceZ
    {
        get { return panelSpaceZ; }
    }

    /// <summary>
    /// Scale given to each panel when it is shown.
    /// </summary>
    public float UIModuleScaleRate
    {
        get { return uiModuleScaleRate; }
        set { uiModuleScaleRate = value; }
    }

    public void Initialize()
    {
        shownPanels.Clear();
    }

    public void Dispose()
    {
        shownPanels.Clear();
    }

    /// <summary>
    /// Puts the panel on top of the stack and returns the local z it takes, e.g. the third shown
    /// panel gets 0 + 2 × -10 = -20.
    /// </summary>
    public float PushPanel(UIPanelEx panel)
    {
        shownPanels.Remove(panel);
        shownPanels.Add(panel);
        return bottomMostPanelZ + (shownPanels.Count - 1) * panelSpaceZ;
    }

    public void PopPanel(UIPanelEx panel)
    {
        shownPanels.Remove(panel);
    }
}
