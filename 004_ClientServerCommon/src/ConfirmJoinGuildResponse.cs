/*
 * Applies a leader's decision on a join application. When the request was confirmed, the new
 * member from the server is appended to the cached guild's member list. The union panel is
 * refreshed whether or not the member was confirmed.
 */
using WeldaNix.ClientClass;

public class ConfirmJoinGuildResponse : Response
{
    GuildUnit newMember;
    public ConfirmJoinGuildResponse(int pRqsetID,GuildUnit member) : base(pRqsetID){ newMember = member; }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public ConfirmJoinGuildResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }

        ConfirmJoinGuildRequest r = request as ConfirmJoinGuildRequest;
        if (r.IsConfirmed)
        {
            // ContainsUnionMember keeps a repeated reply from listing the same member twice.
            if (!PlayerCache.Inst.ContainsUnionMember(newMember, PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members))
            {
                PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members.Add(newMember);
            }
        }

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlUnion>().RefreshBaseData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild);
        return true;
    }
}
