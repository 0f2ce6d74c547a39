/// <summary>
/// Holds five mood template boxes, found by name on a panel and read through properties that return
/// null until Initialize has run.
/// </summary>
public class UIElemMoodTemplate
{
    #region Property

    protected UIBox emotion1;

    protected UIBox emotion2;

    protected UIBox emotion3;

    protected UIBox emotion4;

    protected UIBox emotion5;

    #endregion

    /// <summary>
    /// Emotion1 to Emotion5 map in order to the cry, sorrow, peace, haha and laugh controls.
    /// </summary>
    public void Initialize(UIPanelEx pnl)
    {
        emotion1 = pnl.FindCtrl<UIBox>("Mood_cry");

        emotion2 = pnl.FindCtrl<UIBox>("Mood_sorrow");

        emotion3 = pnl.FindCtrl<UIBox>("Mood_peace");

        emotion4 = pnl.FindCtrl<UIBox>("Mood_haha");

        emotion5 = pnl.FindCtrl<UIBox>("Mood_laugh");
    }

    #region Access Property

    public UIBox Emotion1
    {
        get
        {
            return emotion1;
        }
    }

    public UIBox Emotion2
    {
        get
        {
            return emotion2;
        }
    }

    public UIBox Emotion3
    {
        get
        {
            return emotion3;
        }
    }

    public UIBox Emotion4
    {
        get
        {
            return emotion4;
        }
    }

    public UIBox Emotion5
    {
        get
        {
            return emotion5;
        }
    }

    #endregion
}
