/// <summary>
/// Holds eight template boxes for message icons, looked up by control name on a panel and exposed
/// through read-only properties. Initialize must run before the properties are read; until then
/// each one returns null.
/// </summary>
public class UIElemMessageIconTemplate
{
    #region Property

    protected UIBox win;

    protected UIBox lose;

    protected UIBox addFollower;

    protected UIBox removeFollower;

    protected UIBox _lock;

    protected UIBox unlock;

    protected UIBox selfFriend;

    protected UIBox enemyFriend;

    #endregion

    /// <summary>
    /// Each field is found by its control name on pnl. Calling this again with another panel
    /// replaces all eight references.
    /// </summary>
    public void Initialize(UIPanelEx pnl)
    {
        win = pnl.FindCtrl<UIBox>("tmplt_Win");

        lose = pnl.FindCtrl<UIBox>("tmplt_Lose");

        addFollower = pnl.FindCtrl<UIBox>("tmplt_AddFollower");

        removeFollower = pnl.FindCtrl<UIBox>("tmplt_RemoveFollower");

        _lock = pnl.FindCtrl<UIBox>("tmplt_Lock");

        unlock = pnl.FindCtrl<UIBox>("tmplt_Unlock");

        selfFriend = pnl.FindCtrl<UIBox>("tmplt_SelfFriend");

        enemyFriend = pnl.FindCtrl<UIBox>("tmplt_EnemyFriend");
    }

    #region Access Property

    public UIBox Win
    {
        get
        {
            return win;
        }
    }

    public UIBox Lose
    {
        get
        {
            return lose;
        }
    }

    public UIBox AddFollower
    {
        get
        {
            return addFollower;
        }
    }

    public UIBox RemoveFollower
    {
        get
        {
            return removeFollower;
        }
    }

    public UIBox Lock
    {
        get
        {
            return _lock;
        }
    }

    public UIBox Unlock
    {
        get
        {
            return unlock;
        }
    }

    public UIBox SelfFriend
    {
        get
        {
            return selfFriend;
        }
    }

    public UIBox EnemyFriend
    {
        get
        {
            return enemyFriend;
        }
    }

    #endregion
}
