/*
 * Handles the reply to a guild monster reward claim. It refreshes the cached guild, puts each
 * reward item into the inventory, and builds a summary string from a localized title followed by
 * each item's text. That string is stored on PlayerCache, and the union monster dialog is
 * refreshed. The second constructor passes an error string to the base response instead of
 * rewards.
 */
using WeldaNix;
using System.Collections.Generic;
using WeldaNix.ClientClass;

/// <summary>
/// GetGuildMonsterReward
/// </summary>
public class GetGuildMonsterRewardResponse : Response
{
    Guild guild;
    /// <summary>
    /// Starts as an empty list, but the first constructor replaces it with the given list, which
    /// may be null.
    /// </summary>
    List<int> RewardItemList = new List<int>();
    public GetGuildMonsterRewardResponse(int pRqsetID, List<int> RewardItemList, Guild guildData)
        : base(pRqsetID)
    {
        this.RewardItemList = RewardItemList;
        this.guild = guildData;
    }


    public GetGuildMonsterRewardResponse(int pRqstID, string err)
        : base(pRqstID, err)
    {
    }

    public override bool Execute(Request request)
    {
        if (!base.Execute(request))
            return false;

        string title = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionMonster_Text_Reward");

        // The guild is filled before the null check, so this runs even when no reward list came
        // back.
        PlayerCache.Inst.FillGuildWithCombatGuild(guild);
        if (RewardItemList != null)
        {            
            foreach (var itemID in RewardItemList)
            {
                PlayerCache.Inst.AddRewardItemToInventory(itemID, 1);
                // Each item is added with quantity 1, and its text is appended, so two ids give
                // title + text1 + text2.
                title = title + PlayerCache.Inst.GetItemString(itemID, 1);
            }
            // This is set only when a list exists, and an empty list stores just the title.
            PlayerCache.Inst.CombatWithBossString = title;
            GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgUnionMonster>().RefreshData(true);
        }
        return true;
    }
}
