/*
 * Applies a server-sent list of achievement ids to the client's quest system, but only after the
 * base Execute check passes.
 */
using System.Collections.Generic;
using UnityEngine;
using WeldaNix.ClientClass;
using WeldaNix;

public class AddAchievementResponse : Response
{
    List<int> achievementList;

    public AddAchievementResponse(List<int> achievementList) : base(0)
    {
        this.achievementList = achievementList;
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
            return false;

        // Each id goes to SysQuest in list order, and an empty list changes nothing.
        foreach (var achievement in achievementList)
        {
            GameMain.Inst.GetSysModule<SysQuest>().AddFinishedAchievement(achievement);
        }

        return true;
    }
}
