/*
 * Dialog with four slots showing shop goods that hold a single item of a requested type, letting
 * the player buy or use them. A separate gift-bag mode shows one consumable behind a level
 * requirement. ShowDialog stores the type, title, hide flag and optional use callback, then
 * ShowType fills the slots from the cached goods list. Buying opens the purchase-confirm dialog
 * and refills the slots on success. Using goes either to the caller's callback, which fires a
 * UseItem quest event when it returns true, or to the inventory's use routine. Initialize must run
 * first, since it builds the slot list.
 */
using UnityEngine;
using System.Collections.Generic;
using ClientServerCommon;
using WeldaNix;

public class UIDlgUseItem : UIModule
{
	/// <summary>
	/// Fixed list of the four slot controls in display order; ShowType, Hide and Dispose all walk
	/// it.
	/// </summary>
	protected System.Collections.Generic.List<UIElemBuyUseItem> purchasableItemList = new System.Collections.Generic.List<UIElemBuyUseItem>();

	// 每关闭一次，hide一次该界面
	protected bool hideOnUseItem;
	/// <summary>
	/// Item type the slots are filtered by; OnClickOKBtn acts only when it is 245.
	/// </summary>
	protected int itemType;
    public UIElemBuyUseItem ItemBorder1;
	public UIElemBuyUseItem ItemBorder2;
	public UIElemBuyUseItem ItemBorder3;
	public UIElemBuyUseItem ItemBorder4;
	public UIBox titleText;
	public delegate bool OnUseItemCallback(WeldaNix.ClientClass.Consumable consumable, System.Object callbackData);
	protected OnUseItemCallback onUseItemCallback;
    public delegate void OnUpdateQuestCb(bool questStopped);
    protected OnUpdateQuestCb onUpdateQuestCb = null;
	protected System.Object onUseItemCallbackData;

	public UIButton btnCancel;
	public UIButton btnOK;
	public SpriteText message;
	public SpriteText usageLv;

	/// <summary>
	/// Level needed to use the gift bag, checked against the player's level both when showing and
	/// again on OK.
	/// </summary>
	private int itemUseLv;

	public class ShowData
	{
		public string title = string.Empty;
		public string message = string.Empty;
		public int itemType = 245; // default to new AP Guide gift
		public int useLv;
		public WeldaNix.ClientClass.Consumable consumable;
		public OnUseItemCallback OKCallback;
		public System.Object OKCallBackData;
		public string OKText = "OK";
	}
    public override bool Initialize()
    {
        if (!base.Initialize())
        {
            return false;
        }
        purchasableItemList.Add(ItemBorder1);
		purchasableItemList.Add(ItemBorder2);
		purchasableItemList.Add(ItemBorder3);
		purchasableItemList.Add(ItemBorder4);

		return true;
    }

    public override void Dispose()
    {
        foreach (UIElemBuyUseItem control in purchasableItemList)
		{
			control.Release();
        }
        base.Dispose();
    }
	
	
	public void ShowDialog(int itemType, string title, bool hideOnUseItem)
	{
		ShowDialog(itemType, title, hideOnUseItem, null, null);
	}

	/// <summary>
	/// Shows the dialog without a use callback, then stores cb and calls it with true right away;
	/// Hide later calls it with false.
	/// </summary>
	public void ShowDialog(int itemType, string title, bool hideOnUseItem, OnUpdateQuestCb cb)
	{
		ShowDialog(itemType, title, hideOnUseItem, null, null);
        onUpdateQuestCb = cb;
        onUpdateQuestCb(true);
	}

	/// <summary>
	/// 显示 使用物品界面
	/// </summary>
	/// <param name="itemType"> 物品类型</param>
	/// <param name="title">标题</param>
	/// <param name="hideOnUseItem">是否隐藏界面（调用一次，隐藏一次）</param>
	public void ShowDialog(int itemType, string title, bool hideOnUseItem, OnUseItemCallback callback, System.Object callbackData)
	{
		Show();

		this.hideOnUseItem = hideOnUseItem;
		this.itemType = itemType;
		titleText.Text = title;
		onUseItemCallback = callback;
		onUseItemCallbackData = callbackData;

		ShowType(itemType);
	}

	public void ShowGiftBagDialog (ShowData showData)
	{
		// Gift-bag mode only accepts item type 245; any other type returns without showing
		// anything.
		if (showData.itemType != 245)
			return;

		Show ();

		onUseItemCallback =	showData.OKCallback;
		onUseItemCallbackData = showData.OKCallBackData;
		itemType = showData.itemType;

        itemUseLv = showData.useLv;
		// OK is enabled only when the player's level reaches the requirement, e.g. useLv 20 at
		// level 18 disables it.
		btnOK.controlIsEnabled = itemUseLv <= PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level ? true : false;
		message.Text = showData.message;
		titleText.Text = showData.title;
		usageLv.Text = itemUseLv.ToString ();
		btnOK.Text = showData.OKText;
		// The consumable rides on the button's Data so OnClickOKBtn can read it back.
		btnOK.Data = showData.consumable;
		btnOK.methodToInvoke = "OnClickOKBtn";
		btnOK.scriptWithMethodToInvoke = this;

		btnCancel.scriptWithMethodToInvoke = this;
		btnCancel.methodToInvoke = "OnClose";
	}

    public override void Hide()
    {
       
        // Every slot is blanked so the next show cannot display old goods.
        foreach (UIElemBuyUseItem control in purchasableItemList)
		{
				control.SetData(null, null, string.Empty, string.Empty);
		}
        if (onUpdateQuestCb != null)
        {
            onUpdateQuestCb(false);
            // Cleared after the false call so a second Hide does not call it again.
            onUpdateQuestCb = null;
        }
        base.Hide();
    }
	 protected void ShowType(int itemType)
	{
		// i indexes slots and j scans goods; j carries over between slots, so each goods entry
		// fills at most one slot. With matches at goods 2 and 5 out of 6, slot 0 gets 2, slot 1
		// gets 5, and slots 2 and 3 are blanked.
		int i = 0;
		int j = 0;
		for (; i < purchasableItemList.Count; j++,i++)
		{
			if (j >= PlayerCache.Inst.GoodsList.Count)
			{
				purchasableItemList[i].SetData(null, null, string.Empty, string.Empty);
				continue;
			}
			for (; j < PlayerCache.Inst.GoodsList.Count; j++)
			{
				WeldaNix.ClientClass.Goods goods = PlayerCache.Inst.GoodsList[j];
				// Only goods made of exactly one item qualify, since the type check reads
				// GoodsItem[0].
				if (goods.GoodsItem.Count != 1)
				{
					continue;
				}
				ClientServerCommon.ItemConfig.Item item = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(goods.GoodsItem[0].ItemID);
				if (item.Type != itemType)
				{
					continue;
				}
				purchasableItemList[i].SetData(goods, this, "OnPurchase", "OnUseItem");
				break;
			}
			
		}
	}

	protected void OnClose(UIButton button)
	{
		Hide();
	}

	 protected void OnClickOKBtn(UIButton btn)
	{
		if(itemType == 245)
		{
			if (itemUseLv > PlayerCache.Inst.MyPlayer.AvatarData.AvatarAttrib.Level)
				return;

			WeldaNix.ClientClass.Consumable consumable = btn.Data as WeldaNix.ClientClass.Consumable;
			onUseItemCallback(consumable, onUseItemCallbackData);
		}
	}

	protected void OnPurchase(UIButton button)
	{
		// The button's Data holds the slot control, which supplies the goods ID.
		UIElemBuyUseItem control = (UIElemBuyUseItem)button.Data;
		GameMain.Inst.GetSysModule<SysUIEnv>().GetUIModule<UIDlgPurchaseConfirm>().ShowSingleGoodsDialog(control.Goods.GoodsID, OnPurchaseSuccessCallback, null);
	}

	protected void OnPurchaseSuccessCallback(System.Object data)
	{
		// After a purchase the slots are rebuilt with the current itemType so the display reflects
		// the new state.
		ShowType(itemType);
	}

	protected void OnUseItem(UIButton button)
	{
		UIElemBuyUseItem control = (UIElemBuyUseItem)button.Data;
		// When a callback is set, it decides whether the use succeeded, and only a true result
		// reports a UseItem quest event with the consumable ID.
		if (onUseItemCallback != null)
		{
			if(onUseItemCallback(control.Consumable, onUseItemCallbackData))
			{
				ClientServerCommon.QuestSystem.QuestEvent questEvent = new ClientServerCommon.QuestSystem.QuestEvent(PlayerCache.Inst.MyPlayer.AvatarData.AvatarID, ClientServerCommon.QuestConfig._QuestFinishType.UseItem);
				questEvent.AddParam(QuestConfig._ConditionType.UseItemID, control.Consumable.ConsumableID);
				GameMain.Inst.GetSysModule<SysQuest>().ProcessGoalQuestEvent(questEvent);
			}
		}
		else
		{
			UIPnlInventory.UseItem(control.Consumable.ConsumableID, null);
		}

		// A hide-on-use dialog drops its callback and closes after one use; otherwise the slot is
		// rebound with its goods to refresh its display.
		if (hideOnUseItem)
		{
			onUseItemCallback = null;
			onUseItemCallbackData = null;
			Hide();
		}
		else
		{
			control.SetData(control.Goods, this, "OnPurchase", "OnUseItem");
		}
	}
}
