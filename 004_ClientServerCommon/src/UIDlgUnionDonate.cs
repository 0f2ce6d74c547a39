/*
 * Lets the player choose how many of the guild item to donate, stepping the count with left and
 * right buttons and showing the contribution it earns. RefreshData resets the count, reads the
 * player's held amount and stores it in btnRight.Data as the upper bound, then wires the three
 * buttons. OnClickLeft and OnClickRight keep donateCount between 0 and that bound. OnClickOK sends
 * the DonateGuildItemRequest, applies the donation to the cached items and guild contribution, and
 * refreshes back to zero.
 */
using ClientServerCommon;
using WeldaNix.ClientClass;

public class UIDlgUnionDonate : UIModule
{
    public SpriteText txDonatedValue;
    public SpriteText txKingValue;
    public SpriteText itemValue;
    public UIElemGameIcon itemIcon;
    public SpriteText contribution;
    public UIButton btnLeft;
    public UIButton btnRight;
    public UIButton btnOK;

    /// <summary>
    /// The current selection, kept between 0 and the held amount stored in btnRight.Data.
    /// </summary>
    private int donateCount = 0;

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        return true;
    }

    public override bool Show()
    {
        if (!base.Show())
            return false;
        RefreshData(0);
        return true;
    }

    public void RefreshData(int donateCount)
    {
        this.donateCount = donateCount;
        itemValue.Text = string.Format("x {0}", donateCount);
        txDonatedValue.Text = PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.ContributionItemCount.ToString();
        // The donated item is the one configured as the guild creation cost. If it is not in the
        // item config, RefreshData stops before the buttons are wired.
        ItemConfig.Item item = ConfigDatabase.itemConfig.GetItemByID(ConfigDatabase.guildConfig.ItemForCreateGuildProp.ID);
        if (item == null)
        {
            return;
        }
        ItemDescConfig.Item itemDesc = ConfigDatabase.itemDescConfig.GetItemByID(item.ID);
        itemIcon.SetData(itemDesc.AssetID);

        int searchUnionItemAllCountInex = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(item.ID);
        // A missing item and an amount of zero are treated alike: both step buttons are disabled
        // and the bound is 0.
        if (searchUnionItemAllCountInex != -1 && PlayerCache.Inst.MyPlayer.AvatarData.Consumables[searchUnionItemAllCountInex].Amount != 0)
        {
            txKingValue.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_YouHaveKingCounts"),  PlayerCache.Inst.MyPlayer.AvatarData.Consumables[searchUnionItemAllCountInex].Amount);
            btnLeft.controlIsEnabled = donateCount > 0;
            btnRight.controlIsEnabled = donateCount < PlayerCache.Inst.MyPlayer.AvatarData.Consumables[searchUnionItemAllCountInex].Amount;
            // OnClickRight reads this bound back as maxCount.
            btnRight.Data = PlayerCache.Inst.MyPlayer.AvatarData.Consumables[searchUnionItemAllCountInex].Amount;
        }
        else
        {
            txKingValue.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_YouHaveKingCounts"), 0);
            btnLeft.controlIsEnabled = false;
            btnRight.controlIsEnabled = false;
            btnRight.Data = 0;
        }

        btnLeft.methodToInvoke = "OnClickLeft";
        btnLeft.scriptWithMethodToInvoke = this;

        btnRight.methodToInvoke = "OnClickRight";
        btnRight.scriptWithMethodToInvoke = this;

        btnOK.methodToInvoke = "OnClickOK";
        btnOK.scriptWithMethodToInvoke = this;
        btnOK.controlIsEnabled = donateCount > 0;
        // OnClickOK reads the item ID back from Data.
        btnOK.Data = item.ID;
        // The contribution shown is ContributionForDonateItem times the count. For example, 10 per
        // item with 3 selected shows 30.
        contribution.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_YouDoContribution"), ConfigDatabase.guildConfig.ContributionForDonateItem * donateCount);
    }

    public void OnClickLeft(UIButton btn)
    {
        if (donateCount <= 0)
        {
            return;
        }
        donateCount--;

        // Reaching zero disables this button, and OK with it; stepping down always re-enables the
        // right button.
        if (donateCount <= 0)
        {
            btn.controlIsEnabled = false;
        }

        btnOK.controlIsEnabled = donateCount > 0;
        btnRight.controlIsEnabled = true;

        itemValue.Text = string.Format("x {0}", donateCount);
        contribution.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_YouDoContribution"), ConfigDatabase.guildConfig.ContributionForDonateItem * donateCount);
    }

    public void OnClickRight(UIButton btn)
    {
        int maxCount = (int)btn.Data;

        if (donateCount >= maxCount)
        {
            return;
        }
        donateCount++;

        // For example, holding 3 with 2 selected, a click makes 3 and disables the right button.
        if (donateCount >= maxCount)
        {
            btn.controlIsEnabled = false;
        }

        btnOK.controlIsEnabled = donateCount > 0;
        btnLeft.controlIsEnabled = true;

        itemValue.Text = string.Format("x {0}", donateCount);
        contribution.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "Guild_Text_YouDoContribution"), ConfigDatabase.guildConfig.ContributionForDonateItem * donateCount);
    }

    public void OnClickOK(UIButton btn)
    {
        // Prevents sending a donation of zero items.
        if (donateCount < 1)
        {
            return;
        }

        int key = (int)btn.Data;
        DonateGuildItemRequest request = new DonateGuildItemRequest(key, donateCount);
        RequestMgr.Inst.Request(request);

        int itemIndex = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(key);
        // The cached item amount and all three contribution counters are updated locally right
        // after the request call.
        PlayerCache.Inst.MyPlayer.AvatarData.Consumables[itemIndex].Amount -= donateCount;
        PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.TotalContribution += ClientServerCommon.ConfigDatabase.guildConfig.ContributionForDonateItem * donateCount;
        PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.Contribution += ClientServerCommon.ConfigDatabase.guildConfig.ContributionForDonateItem * donateCount;
        PlayerCache.Inst.MyPlayer.AvatarData.AvatarGuild.ContributionItemCount += donateCount;

        // Resets the selection to 0 and redraws from the updated cache.
        RefreshData(0);
    }

    public override void Hide()
    {
        base.Hide();
    }

    void OnClose(UIButton btn)
    {
        Hide();
    }
}
