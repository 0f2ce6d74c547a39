/// <summary>
/// Response to a passive guild quit that carries only a request ID or an error message; Execute
/// does no local work and returns what base.Execute decides.
/// </summary>
public class PassiveQuiteGuildRespond : Response
{
	public PassiveQuiteGuildRespond(int pRqsetID) : base(pRqsetID){}

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
	public PassiveQuiteGuildRespond(int pRqstID, string err)
        : base(pRqstID, err)
    {
        
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }
        return true;
    }
}
