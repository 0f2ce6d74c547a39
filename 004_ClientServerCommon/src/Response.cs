/// <summary>
/// a response always corresponds to a specific request
/// whereas a notification is rechieved unpredictably from server
/// </summary>
public class Response
{
    private int requestID;
    /// <summary>
    /// Execute sets this on its first call and nothing resets it; a repeated call logs an error but
    /// still runs the full logic.
    /// </summary>
    private bool executed;

    private bool errOcc;
    private string errMsg;

    public Response(int pRqstID)
    {
        requestID = pRqstID;
    }

    /// <summary>
    /// Any call to this constructor marks failure, even with a null or empty message; a null
    /// message makes the base PrcErr show no dialog.
    /// </summary>
    public Response(int pRqstID, string err)
    {
        requestID = pRqstID;
        errOcc = true;
        errMsg = err;
    }

    public override string ToString()
    {
        return string.Format("{0} (RequestID:{1}) {2}", GetType(), requestID, errMsg);
    }

    public int ReuqestID
    {
        get { return requestID; }
    }

    public bool IsExecuted
    {
        get { return executed; }
    }

    /// <summary>
    /// Subclasses call this first and stop when it returns false. It returns true only for
    /// responses built with the success constructor, and on failure it runs PrcErr, which
    /// subclasses override to route their errors.
    /// </summary>
    virtual public bool Execute(Request request)
    {
        if (IsExecuted)
        {
            UnityEngine.Debug.LogError("Execute executed response " + ToString());
        }

        executed = true;
        if (errOcc)
        {
            PrcErr(errMsg);
        }

        return !errOcc;
    }

    /// <summary>
    /// The default handling shows a message dialog titled from the strings config. A null message
    /// shows nothing, while an empty one still opens the dialog with an empty body.
    /// </summary>
    protected virtual void PrcErr(string pErrMsg)
    {
        if (pErrMsg != null)
        {
            GameMain.Inst.GetSysModule<SysUIEnv>()
                      .GetUIModule<UIDlgMessage>().ShowDialog(ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkUI
                                                             , "Response_Error_Title")
                                                             , pErrMsg);
        }
    }
}
