/*
 * Shows a gift-bag confirmation listing the items a consumable contains and, on OK, opens it.
 * ShowGiftBagDialog accepts only itemType 245, stores the callback and its data, enables OK only
 * when the player meets the use level, and wires both buttons to this component by method name.
 * OnClickOKBtn repeats the type and level checks. It then decrements the consumable, adds its
 * sub-items to the inventory, runs the callback, raises a UseItem quest event and sends the use
 * request before closing.
 */
using WeldaNix.ClientClass;
using System;
using System.Text;
using ClientServerCommon;
using UnityEngine;
using WeldaNix;

public class UIDlgOpenBagGift : UIModule
{
    public UIBox titleText;

    public delegate bool OnUseItemCallback(object callbackData);
    protected OnUseItemCallback onUseItemCallback = null;
    protected object onUseItemCallbackData = null;

    public class ShowData
    {
        public int useLv = 0;
        public Consumable consumable = null;
        public OnUseItemCallback OKCallback = null;
        public object OKCallBackData = null;
        public string title = string.Empty;
        public string message = string.Empty;
        /// <summary>
        /// The default matches the only type ShowGiftBagDialog accepts.
        /// </summary>
        public int itemType = 245;
        public string OKText = "OK";
    }

    public UIButton btnCancel;
    public UIButton btnOK;
    public SpriteText message;
    public SpriteText usageLv;
    private int itemUseLv;
    private int itemType;
    public void ShowGiftBagDialog(ShowData showData)
    {
        if (showData.itemType != 245)
            return;

        Show();

        this.onUseItemCallback = showData.OKCallback;
        this.onUseItemCallbackData = showData.OKCallBackData;
        this.itemType = showData.itemType;
       
        itemUseLv = showData.useLv;
        // For example, useLv 30 with player level 25 disables OK; at level 30 or above it is
        // enabled.
        btnOK.controlIsEnabled = itemUseLv <= PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level;
        usageLv.Text = itemUseLv.ToString();

        message.Text = ConfigDatabase.stringsConfig.GetString("BagGift", "UIDlgOpenBagGift_Text_RewardTitle");
        // The reward text starts from a localized heading and appends one entry per sub-item in
        // the consumable's item config.
        foreach (ItemConfig.Item.SubItem itm in ConfigDatabase.itemConfig.GetItemByID(showData.consumable.ConsumableID).SubItemList)
        {           
           message.Text += PlayerCache.Inst.GetItemString(itm.ID, itm.Count);
        }
        titleText.Text = ConfigDatabase.stringsConfig.GetString("item", ConfigDatabase.itemDescConfig.GetItemByID(showData.consumable.ConsumableID).Name);


        // The consumable rides on the button's Data so OnClickOKBtn can read it back.
        btnOK.Data = showData.consumable;

        btnOK.methodToInvoke = "OnClickOKBtn";
        btnOK.scriptWithMethodToInvoke = this;

        btnCancel.scriptWithMethodToInvoke = this;
        btnCancel.methodToInvoke = "OnClose";
    }

    public override void Hide()
    {
        // Blanks the reward list on hide; ShowGiftBagDialog rebuilds it from the heading each
        // time.
        message.Text = string.Empty;
        base.Hide();
    }

    protected void OnClose(UIButton button)
    {
        Hide();
    }

    protected void OnClickOKBtn(UIButton btn)
    {
        if (itemType != 245)
            return;

        
        // The level is checked again at click time against the player's current level.
        if (itemUseLv > PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level)
            return;

        Consumable item = btn.Data as Consumable;

        // The local count drops by one and the sub-items are added locally before the use request
        // is sent.
        item.Amount--;
        foreach (ItemConfig.Item.SubItem subItem in ConfigDatabase.itemConfig.GetItemByID(item.ConsumableID).SubItemList)
        {
            PlayerCache.Inst.AddRewardItemToInventory(subItem.ID, subItem.Count);
        }

        if (onUseItemCallback != null)
        {
            onUseItemCallback(onUseItemCallbackData);
        }

        // Reports the use to the quest system, keyed by the consumable's ID, so UseItem goals can
        // advance.
        ClientServerCommon.QuestSystem.QuestEvent evt = new ClientServerCommon.QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, ClientServerCommon.QuestConfig._QuestFinishType.UseItem);
        evt.AddParam(ClientServerCommon.QuestConfig._ConditionType.UseItemID, item.ConsumableID);
        GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(evt);

        RequestMgr.Inst.Request(new UseConsumableRequest(item.ConsumableID));

        Hide();
    }
}
