/*
 * Clears the player's guild after a voluntary quit. Each guild skill listed in config is removed
 * from the player cache by ID, the avatar's guild record is set to null, and the union panel is
 * notified.
 */
using ClientServerCommon;

public class InitiativeQuitGuildResponse : Response
{
    public InitiativeQuitGuildResponse(int pRqsetID) : base(pRqsetID) { }

    /// <summary>
    /// for error
    /// </summary>
    /// <param name="pRqstID"></param>
    /// <param name="err"></param>
    public InitiativeQuitGuildResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {

    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
        {
            return false;
        }

        //移除公会技能  所有加成值为0%   删除公会时减值 这里直接移除技能減条目
        foreach (GuildConfig.GuildSkillSet.GuildSkill skill in ConfigDatabase.guildConfig.GuildSkillSetProp.GuildSkillList)
        {
            PlayerCache.Inst.RemovePlayerSkillByID(skill.SkillID);
        }

        PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild = null;
        // Called only after AvatarGuild is null, so the panel sees the player without a guild.
        GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIPnlUnion>().OnSetOrDestroyUnionSuccess();
        return true;
    }
}
