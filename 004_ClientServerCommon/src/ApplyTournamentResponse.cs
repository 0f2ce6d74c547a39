/// <summary>
/// Response to a tournament application that carries only a request ID or an error message; Execute
/// changes no client state and returns what base.Execute decides.
/// </summary>
public class ApplyTournamentResponse : Response
{
    public ApplyTournamentResponse(int pRqstID) : base(pRqstID)
    {
        
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public ApplyTournamentResponse(int pRqstID, string err) : base(pRqstID, err)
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
