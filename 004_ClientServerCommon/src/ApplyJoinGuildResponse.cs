/*
 * Response to a guild join application: the success constructor keeps the guild sent by the
 * server, the error constructor passes a message to the base, and Execute returns the result of
 * base.Execute.
 */
using WeldaNix.ClientClass;

public class ApplyJoinGuildResponse : Response
{
    Guild guild;
	public ApplyJoinGuildResponse(int pRqsetID,Guild guild) : base(pRqsetID) 
    {
        this.guild = guild;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
	public ApplyJoinGuildResponse(int pRqstID, string err)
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
