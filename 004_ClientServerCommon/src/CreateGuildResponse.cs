/*
 * Turns a successful guild creation into client state. Execute wraps the server's guild in a new
 * member record with authority 1 and stores it on the cached avatar. It then grants each
 * configured guild skill at level 1 with zero points, shows a success message and tells the create
 * dialog it succeeded. On error, PrcErr sends the message to the same dialog with a false result.
 */
using System.Text;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class CreateGuildResponse : Response
{
    private Guild guild;

	public CreateGuildResponse(int pRqstID, Guild guild)
        : base(pRqstID)
    {
        this.guild = guild;
    }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
	public CreateGuildResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
        
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }
        // Unlike the invite path, TotalContribution and BossRewardID are not set here and keep
        // whatever AvatarGuild's constructor gives them.
        AvatarGuild avatarGuild = new AvatarGuild();
        avatarGuild.AuthorityID = 1; //设置为会长权限
        avatarGuild.ChallengeBossTimes = 0;
        avatarGuild.Contribution = 0;
        avatarGuild.Guild = this.guild;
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

        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgMessage>().ShowDialog(string.Format(ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_CreateUnion_Success"), guild.Name));
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionCreate>().SetUnionCreateResult(true, string.Empty);
        return true;
    }

    protected override void PrcErr(string pErrMsg)
    {
        // The dialog receives false together with the server's text, so it can show why creation
        // failed.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionCreate>().SetUnionCreateResult(false, pErrMsg);
    }
}
