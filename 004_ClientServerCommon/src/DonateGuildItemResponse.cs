/*
 * After a donation, merges the returned guild into the cached one through
 * FillGuildWithCombatGuild. It then copies the avatar's total contribution onto the player's own
 * entry in the member list and refreshes the union panel.
 */
using WeldaNix.ClientClass;

public class DonateGuildItemResponse : Response
{
    private Guild guild;
	public DonateGuildItemResponse(int pRqsetID,Guild guild) : base(pRqsetID)
    {
        this.guild = guild;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
	public DonateGuildItemResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }
        PlayerCache.Inst.FillGuildWithCombatGuild(guild);

        // The player's own entry is looked up by avatar ID, so the member list shows the same
        // total as the avatar's guild record.
        GuildUnit unit = PlayerCache.Inst.GetMemberDataFromUnionByID(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members, PlayerCache.Inst.MyPlayer.AvatarData.AvatarID);
        unit.TotalContribution = PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.TotalContribution;
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlUnion>().RefreshBaseData(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild);
        return true;
    }
}
