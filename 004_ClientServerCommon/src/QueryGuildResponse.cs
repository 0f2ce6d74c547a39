/*
 * Passes the guild list returned by a guild query straight to the union apply dialog through
 * ShowDlgUnionApply. Nothing is cached on the client, and the error constructor carries only a
 * message.
 */
using System.Collections.Generic;
using WeldaNix.ClientClass;

public class QueryGuildResponse : Response
{
   
    private List<Guild> unionList;
	public QueryGuildResponse(int pRqstID, List<Guild> guildList): base(pRqstID)
    {
        this.unionList = guildList;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
	public QueryGuildResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionApply>().ShowDlgUnionApply(unionList);
        return true;
    }

}
