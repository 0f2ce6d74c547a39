/*
 * A list entry reused in three modes: arena level groups (SetData), guild authority posts
 * (SetAuthorityData) and equipment training options (SetTrainingData). Each mode points baseButton
 * at a named method on the caller's script, sets the button's Data, and hides btnDone. The
 * matching On...Done call later shows btnDone only on the entry whose key equals the chosen value.
 * The authority mode also counts the guild's filled posts from PlayerCache, which can disable the
 * button and sets the remaining-slots notice.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix.ClientClass;

/// <summary>
/// UIElemArenaGroupItem 竞技场选择组列表条目
/// </summary>
public class UIElemArenaGroupItem : MonoBehaviour
{
    public UIButton baseButton;
    public UIButton btnDone;
    public SpriteText txContent;
    public int levelID;
    public SpriteText txNotice;

    private int authorityType;
    private int baseAuthority;
    private int myAuthority;
    private int trainingDataIdx;
    public UIBox goldIcon;
    public UIBox coinIcon;
    public UIBox contributionIcon;
    public SpriteText buckValue;
    public CharacterGrowthConfig.EquipmentProficientGrowth trainingData;

    public int TrainingDataIdx
    {
        get { return trainingDataIdx; }
        set { trainingDataIdx = value; }
    }

    public void SetData(int levelID, MonoBehaviour script, string clickMethod)
    {
        baseButton.scriptWithMethodToInvoke = script;
        baseButton.methodToInvoke = clickMethod;
        // The click handler receives this item itself, so it can read levelID back.
        baseButton.Data = this;
        this.levelID = levelID;
        // A nonzero level shows the numbered group text with the level filled in; level 0 shows
        // the unlimited group text.
        if (levelID != 0)//RES
            txContent.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_GroupItem_Normal"), levelID);
        else if (levelID == 0)//RES
            txContent.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Group_Unlimited"));
        else
            txContent.Text = string.Empty;
        btnDone.Hide(true);
        baseButton.Hide(false);
        txContent.Hide(false);
    }

    public void SetAuthorityData(int authorityType, int baseAuthority, int myAuthority, MonoBehaviour script, string clickMethod)
    {
        this.authorityType = authorityType;
        this.baseAuthority = baseAuthority;
        this.myAuthority = myAuthority;
        baseButton.scriptWithMethodToInvoke = script;
        baseButton.methodToInvoke = clickMethod;
        // Unlike the other modes, Data here is the authority type as an int, not the item.
        baseButton.Data = authorityType;

        //如果自己的权限大于当前等级，禁用选择基本权限的可能性(无法变更)
        if (myAuthority >= baseAuthority || myAuthority >= authorityType)
            baseButton.controlIsEnabled = false;
        else
            baseButton.controlIsEnabled = true;

       // Only the entry whose type equals the current base authority shows the done marker.
       btnDone.Hide(authorityType != baseAuthority);

        int freeCount = GetFreeAuthorityCountByID(PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Guild.Members, authorityType);

        // This can only narrow the state: an entry already disabled above stays disabled, and an
        // enabled one is disabled when no slot is left (freeCount 0 or less).
        if(baseButton.controlIsEnabled)
            baseButton.controlIsEnabled = (freeCount > 0);

        // int.MaxValue is what type 5 returns, so that entry shows no remaining-count notice.
        if (freeCount == int.MaxValue)
            txNotice.Text = string.Empty;
        else
            txNotice.Text = string.Format(ConfigDatabase.stringsConfig.GetString("Arena", "Arena_Group_RemainingPos"), freeCount);
    }

    public void SetTrainingData(CharacterGrowthConfig.EquipmentProficientGrowth trainingData, int idx, MonoBehaviour script, string clickMethod)
    {
        this.trainingData = trainingData;
        this.trainingDataIdx = idx;
        txContent.Text = ConfigDatabase.stringsConfig.GetString("UI", trainingData.Name);
        // The cost shown depends on the local player's current level.
        buckValue.Text = trainingData.GetCostCountByLevel(PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level).ToString();
        HideBuckIcons(trainingData.CurrencyType);
        baseButton.scriptWithMethodToInvoke = script;
        baseButton.methodToInvoke = clickMethod;
        baseButton.Data = this;
        btnDone.Hide(true);
    }

    /// <summary>
    /// Type 5 yields int.MaxValue (no cap). Types 1 to 4 yield the configured MaxCount minus the
    /// members already holding that type: for example, a max of 3 with 3 holders gives 0. Any other
    /// type yields 0, which disables the button.
    /// </summary>
    private int GetFreeAuthorityCountByID(List<GuildUnit> members, int authorityID)
    {
        int count = 0;
        switch (authorityID)
        {
            case 5:
                count = 2147483647;
                break;
            case 1:
            case 2:
            case 3:
            case 4:
                count = ConfigDatabase.guildConfig.AuthoritySetProp.GetAuthorityByID(authorityID).MaxCount - PlayerCache.Inst.GetAuthorityCountByID(members, authorityID);
                break;
            default:
                break;
        }

        return count;
    }

    public void SetState(bool enabled)
    {
        baseButton.controlIsEnabled = enabled;
    }

    public void Hide(bool hide)
    {
        baseButton.Hide(hide);
        txContent.Hide(hide);
        btnDone.Hide(hide);
    }

    public void OnSetDone(int levelID)
    {
        btnDone.Hide(this.levelID != levelID);
    }

    public void OnSetAuthorityDone(int authority)
    {
        btnDone.Hide(this.authorityType != authority);
    }

    public void OnSetTrainingDone(string typeName)
    {
        // Matches by the option's Name, so the done marker appears on the entry whose name equals
        // typeName.
        btnDone.Hide(trainingData.Name != typeName);
    }

    public void HideBuckIcons(int currencyType)
    {
        // Each icon shows only for its currency code (1, 2 or 5); any other code hides all three.
        goldIcon.Hide(1 != currencyType);
        coinIcon.Hide(2 != currencyType);
        contributionIcon.Hide(5 != currencyType);
    }
}
