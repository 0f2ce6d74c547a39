/*
 * Fills one member row of a guild roster: name, level, contribution, battle power and title. Each
 * label starts with the same colour tag, which differs for the local player's row. Both border
 * buttons send the GuildUnit itself as Data to the given method.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;
using ClientServerCommon;

public class UIElemUnionPlayerItem : MonoBehaviour 
{
    public UIButton borderBtn0;

    public UIButton borderBtn1;

    private GuildUnit guildUnit;

    public SpriteText nameUI;

    public SpriteText levelUI;

    public SpriteText powerUI;

    public SpriteText AuthorityUI;

    public SpriteText totalContributionUI;

    public void SetData(int borderType, GuildUnit unit, MonoBehaviour script, string method)
    {
        this.guildUnit                      = unit;

        string colorHeader                 = string.Empty;
        // Compares the member's GameAccountID with the local AvatarID; a match picks the first
        // colour, and every other member gets the second.
        if (unit.MiniSocialUnit.GameAccountID == PlayerCache.Inst.MyPlayer.AvatarData.AvatarID)
        {
            colorHeader                     = UIUtility.GetTextColorTag(1.0f, 0.57254905f, 0.0f, 1.0f);
        }
        else
        {
            colorHeader                     = UIUtility.GetTextColorTag(0.41960785f, 0.26666668f, 0.15294118f, 1.0f);
        }

        nameUI.Text                         = colorHeader + PlayerCache.GetPlayerName(guildUnit.MiniSocialUnit);
        levelUI.Text                        = colorHeader + guildUnit.MiniSocialUnit.Level.ToString();
        totalContributionUI.Text            = colorHeader + guildUnit.TotalContribution.ToString();
        powerUI.Text                        = colorHeader + PlayerCache.GetBattlePowerString(guildUnit.MiniSocialUnit.BattlePower);

        // Authority IDs 1 to 5 map to the chairman, vice chairman, elder, custodian and member
        // titles; any other ID leaves AuthorityUI's previous text in place.
        switch (guildUnit.AuthorityID)
        {
            case 1:
                AuthorityUI.Text            = colorHeader + ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_Chairman");
                break;
            case 2:
                AuthorityUI.Text            = colorHeader + ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_ViceChairman");
                break;
            case 3:
                AuthorityUI.Text            = colorHeader + ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_Elder");
                break;
            case 4:
                AuthorityUI.Text            = colorHeader + ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_Custodian");
                break;
            case 5:
                AuthorityUI.Text            = colorHeader + ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Titles_Member");
                break;
        }

        // borderType 0 shows borderBtn0, and any other value shows borderBtn1.
        borderBtn0.Hide(borderType != 0);
        borderBtn1.Hide(borderType == 0);

        borderBtn0.methodToInvoke           = method;
        borderBtn0.scriptWithMethodToInvoke = script;
        borderBtn0.Data                     = guildUnit;

        borderBtn1.methodToInvoke = method;
        borderBtn1.scriptWithMethodToInvoke = script;
        borderBtn1.Data                     = guildUnit;
    }
}
