/*
 * Fills one row of a ranking list from a RankUnit, reading guild data when rankType is 4 and
 * player data otherwise. The local player's own row, or own guild's row, gets a colour tag in
 * front of every label and loses its click callback. Other player rows send taps to the given
 * script method with the row as Data. The rank number also picks a medal icon from the shared main
 * menu template.
 */
using UnityEngine;
using WeldaNix;
using ClientServerCommon;
using WeldaNix.ClientClass;
using System;

public class UIElemRankListItem : MonoBehaviour 
{
    private RankUnit rank;

    private int rankType;

    public UIListItemContainer root;

    public UIButton borderBtn0;

    public UIButton borderBtn1;

    public SpriteText rankUI;

    public UIBox rankIcon;

    public SpriteText nameUI;

    public SpriteText levelUI;

    public SpriteText scoreUI;

    public void SetData(
        int           borderType,
        int           rankType,
        RankUnit      rank,
        MonoBehaviour script, 
        string        method)
    {
        this.rank               = rank;
        this.rankType           = rankType;
        this.root.Data          = this;

        UIMainMenuTemplate uiMainMenuTemplate = GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIMainMenuTemplate>();

        Color headerColor       = new Color(1.0f, 0.9490196f, 0.3764706f, 1.0f);
        // needColor starts true, so with rankType 4 and no guild of the player's own, every guild
        // row stays untagged.
        bool needColor          = true;
        if (rankType == 4) 
        {
            if (PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild != null) 
            {
                needColor       = !PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Name.Equals(rank.GuildRankUnit.GuildName);
            }
        }
        else
        {
            needColor           = rank.SocialUnit.GameAccountID != PlayerCache.Inst.MyAccountId;
        }
        // The colour tag is added only when needColor is false, that is, for the local player's
        // own row.
        string text             = needColor ? string.Empty : UIUtility.GetTextColorTag(headerColor);

        // borderType 0 shows borderBtn0 and hides borderBtn1; any other value does the reverse.
        borderBtn0.Hide(borderType != 0);
        borderBtn1.Hide(borderType == 0);
        // Guild rows never get a callback, even for other guilds; player rows get one unless they
        // belong to the local player.
        if (needColor && rankType != 4)
        {
            borderBtn0.scriptWithMethodToInvoke = script;
            borderBtn0.methodToInvoke           = method;
            borderBtn0.Data                     = this;

            borderBtn1.scriptWithMethodToInvoke = script;
            borderBtn1.methodToInvoke           = method;
            borderBtn1.Data                     = this;
        }
        else
        {
            borderBtn0.scriptWithMethodToInvoke = null;
            borderBtn0.methodToInvoke           = string.Empty;
            borderBtn0.Data                     = null;

            borderBtn1.scriptWithMethodToInvoke = null;
            borderBtn1.methodToInvoke           = string.Empty;
            borderBtn1.Data                     = null;
        }

        rankUI.Text             = text + rank.Rank.ToString();

        // Rank is 1-based and the template index is 0-based. Rank 1 reads index 0, while rank 4
        // reads index 3, gets null and hides the icon.
        UIBox tmpltRankIcon     = uiMainMenuTemplate.RankIconTemplate.GetRankIcon(rank.Rank - 1);
        rankIcon.Hide(tmpltRankIcon == null);
        if (tmpltRankIcon != null) 
        {
            UIUtility.CopyIcon(rankIcon, tmpltRankIcon);
        }

        if (rankType == 4)
        {
            nameUI.Text         = text + rank.GuildRankUnit.GuildName;
            levelUI.Text        = text + rank.GuildRankUnit.Level.ToString();
            scoreUI.Text        = text + rank.GuildRankUnit.TotalContribution.ToString();
        }
        else
        {
            nameUI.Text         = text + PlayerCache.GetPlayerName(rank.SocialUnit);
            levelUI.Text        = text + rank.SocialUnit.Level.ToString();
        }

        // For rankType 4 the score was already set above. Types 1, 0, 2 and 3 show battle power,
        // win count, PVE level or the raw Value; any other type leaves scoreUI unchanged.
        if (rankType == 1) 
        {
            scoreUI.Text        = text + PlayerCache.GetBattlePowerString(rank.SocialUnit.BattlePower);
        } 
        else if (rankType == 0)
        {
            scoreUI.Text        = text + rank.SocialUnit.WinCount.ToString();
        }
        else if (rankType == 2) 
        {
            scoreUI.Text        = text + rank.SocialUnit.PveLevel.ToString();
        }
        else if (rankType == 3) 
        {
            scoreUI.Text        = text + rank.Value.ToString();
        }
    }

    public RankUnit Rank
    {
        get { return rank; }
    }
}
