/// <summary>
/// A request to the business layer. RequestMgr gives it its ID, which the business layer hands
/// back as the callback number of the reply.
/// </summary>
public abstract class Request
{
    private int id;

    public int ID
    {
        get { return id; }
        set { id = value; }
    }

    /// <summary>
    /// While a request that waits is pending, the busy tip is shown.
    /// </summary>
    public virtual bool WaitingResponse
    {
        get { return true; }
    }

    /// <summary>
    /// A request without a response is not kept as pending.
    /// </summary>
    public virtual bool HasResponse
    {
        get { return true; }
    }

    public override string ToString()
    {
        return string.Format("{0} (ID:{1})", GetType(), id);
    }

    public virtual bool Execute(IBusiness bsn)
    {
        return true;
    }
}
