/*
 * Applies an accepted guild invitation on the client. Once base.Execute passes and the request
 * says the invite was confirmed, it builds a new member record around the server's guild with zero
 * contribution and challenge counts. It stores that record on the cached avatar, grants each
 * configured guild skill at level 1, and shows a join message naming the guild. A declined
 * invitation returns true and changes nothing.
 */
using System.Text;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class ConfirmInviteJoinGuildResponse : Response
{
    Guild guildData;
    public ConfirmInviteJoinGuildResponse(int pRqsetId, Guild guildData) : base(pRqsetId) 
    {
        this.guildData = guildData;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public ConfirmInviteJoinGuildResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }

        // Expects the ConfirmInviteJoinGuildRequest that produced this reply; with any other
        // request type the as-cast yields null and reading IsConfirmed throws.
        ConfirmInviteJoinGuildRequest rqst = request as ConfirmInviteJoinGuildRequest;
        if (!rqst.IsConfirmed)
        {
            return true;
        }

        AvatarGuild avatarGuild = new AvatarGuild();
        avatarGuild.AuthorityID = 5;
        avatarGuild.BossRewardID = 0;
        avatarGuild.ChallengeBossTimes = 0;
        avatarGuild.Contribution = 0;
        avatarGuild.Guild = guildData;
        avatarGuild.TotalContribution = 0;
        PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild = avatarGuild;

        //增加公会技能 加成值0%
        foreach (GuildConfig.GuildSkillSet.GuildSkill skill in ConfigDatabase.guildConfig.GuildSkillSetProp.GuildSkillList)
        {
            Skill s = new Skill();
            s.Level = 1;
            s.SkillID = skill.SkillID;
            s.SkillPoint = 0;
            s.IsOpen = true;
            PlayerCache.Inst.AddPlayerSkill(s);
        }

        // The guild name is read through the record just stored, so it is the name sent by the
        // server.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(string.Format(ConfigDatabase.stringsConfig.GetString("Guild", "UIPnlMessageStatues_Join_UnionSuccessful"), avatarGuild.Guild.Name));
        return true;
    }
}
