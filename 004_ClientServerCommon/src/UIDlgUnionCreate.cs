/*
 * Collects a name for a new guild, shows whether the player meets the level and item requirements,
 * and sends a CreateGuildRequest once the local checks pass. ShowDlgUnionCreate must be called
 * first, because it stores closeCb and resets the field and error text. OnClickUnionCreate checks,
 * in order, empty name, level, name validity and item count. It stops at the first failure and
 * puts a message in txErrorNotice. SetUnionCreateResult handles the server's answer; on success it
 * deducts the items and invokes closeCb.
 */
using System;
using ClientServerCommon;
using WeldaNix.ClientClass;
using UnityEngine;

public class UIDlgUnionCreate : UIModule
{
    public delegate void DlgCallBack(object data);
    
    public SpriteText txTitle;
    public UIButton btnClose;
    public SpriteText txPrincipleOne;
    public SpriteText txPrincipleTwo;
    public UITextField txField;
    public UIButton btnUnionCreate;
    public SpriteText txErrorNotice;

    /// <summary>
    /// Set by ShowDlgUnionCreate and called with true by SetUnionCreateResult, so it must be
    /// non-null before a success arrives.
    /// </summary>
    private DlgCallBack closeCb = null;

    public override bool Initialize()
    {
        if (!base.Initialize())
            return false;

        return true;
    }

    public void ShowDlgUnionCreate(DlgCallBack closeCb)
    {
        if (!base.Show())
            return;
        this.closeCb = closeCb;
        // colorTagTrue marks an unmet requirement and colorTagFalse a met one, so each rule line
        // below picks its tag from whether the player fails or passes it.
        string colorTagTrue = UIUtility.GetTextColorTag(new Color(1, 0.4705882f, 0, 1));
        string colorTagFalse = UIUtility.GetTextColorTag(new Color(0.1607843f, 1, 0, 1));
        // The level rule fails when the configured minimum is above the player's level. For
        // example, minimum 20 with level 15 gives the unmet colour.
        this.txPrincipleOne.Text = (ClientServerCommon.ConfigDatabase.guildConfig.MinLevelForCreateGuild > PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level ? colorTagTrue : colorTagFalse) + 
            string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_Text_LargerThanLevel"), 
            ClientServerCommon.ConfigDatabase.guildConfig.MinLevelForCreateGuild);
        // The test is reversed here: being able to afford the item count gives the met colour.
        this.txPrincipleTwo.Text = (CanAffordKings(ClientServerCommon.ConfigDatabase.guildConfig.ItemForCreateGuildProp.ID, ClientServerCommon.ConfigDatabase.guildConfig.ItemForCreateGuildProp.Count)? colorTagFalse : colorTagTrue) + 
            string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_Text_needKings"), 
            ClientServerCommon.ConfigDatabase.guildConfig.ItemForCreateGuildProp.Count);
        this.txField.textPlaceHolderColorTag = UIUtility.GetTextColorTag(GameDefines.textPlaceHolderColor);
        this.txField.textPlaceHolder = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_Text_FillUnionName"); 
        this.txField.Text = string.Empty;
        this.txErrorNotice.Text = string.Empty;
    }

    public void OnClickUnionCreate(UIButton btn)
    {
        // Only an exactly empty string is caught here; other name rules are left to
        // validUnionName.
        if (this.txField.Text == string.Empty)
        {
            this.txErrorNotice.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_Text_NoBlack");
            return;
        }

        if (ClientServerCommon.ConfigDatabase.guildConfig.MinLevelForCreateGuild > PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level)
        {
            this.txErrorNotice.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_Text_levelNotEnough");
            return;
        }

        // Results 1 and 2 stop with their own message. 0 clears the error, and any other value
        // also falls through to the item check without a message.
        int checkResult = ClientServerCommon.StringValidator.validUnionName(this.txField.Text);

        switch (checkResult)
        {
            case 0:
                this.txErrorNotice.Text = string.Empty;
                break;

            case 1:
                this.txErrorNotice.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_Text_TwoToTen");
                return;

            case 2:
                this.txErrorNotice.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_Text_NoStrangeChars");
                return;
        }
        // Repeats the CanAffordKings test inline, so a missing item (index -1) and a short amount
        // each get the same message.
        int itemInex = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(ClientServerCommon.ConfigDatabase.guildConfig.ItemForCreateGuildProp.ID);
        if (itemInex == -1)
        {
            this.txErrorNotice.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_Text_NotEnoughKings");
            return;
        }
        Consumable consumable = PlayerCache.Inst.MyPlayer.AvatarData.Consumables[itemInex];
        if (consumable.Amount < ClientServerCommon.ConfigDatabase.guildConfig.ItemForCreateGuildProp.Count)
        {
            this.txErrorNotice.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Guild", "UIDlgUnionCreate_Text_NotEnoughKings");
            return;
        }

        CreateGuildRequest request = new CreateGuildRequest(this.txField.Text);
        RequestMgr.Inst.Request(request);
    }

    /// <summary>
    /// Returns true only when the player holds the item and its Amount is at least affordCounts.
    /// For example, Amount 5 passes for 5 and fails for 6.
    /// </summary>
    bool CanAffordKings(int itemID, int affordCounts)
    {
        int itemInex = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(itemID); 
        if (itemInex == -1)
        {
            return false;
        }
        Consumable consumable = PlayerCache.Inst.MyPlayer.AvatarData.Consumables[itemInex];
        if (consumable.Amount < affordCounts)
        {
            return false;
        }

        return true;
    }

    public void SetUnionCreateResult(bool success, string errReason)
    {
        if (success)
        {
            // The item cost is deducted from the cached amount only after the server reports
            // success. closeCb(true) then runs before the dialog hides.
            int itemInex = PlayerCache.Inst.MyPlayer.AvatarData.SearchConsumableItem(ClientServerCommon.ConfigDatabase.guildConfig.ItemForCreateGuildProp.ID);
            Consumable consumable = PlayerCache.Inst.MyPlayer.AvatarData.Consumables[itemInex];
            consumable.Amount -= ClientServerCommon.ConfigDatabase.guildConfig.ItemForCreateGuildProp.Count;
            closeCb(true);
            Hide();
        }
        else
        {
            // On failure the dialog stays open and shows the server's reason.
            this.txErrorNotice.Text = errReason;
        }
    }

    void OnClose(UIButton btn)
    {
        Hide();
    }
}
