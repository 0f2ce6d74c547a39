/*
 * Shows one of the player's consumables in a list. SetData resolves the name, icon and description
 * from the item configs and wires the border button to a select handler. RefreshCount later
 * re-reads the stored stack's amount.
 */
using UnityEngine;
using WeldaNix;
using WeldaNix.ClientClass;

public class UIElemConsumableListItem : MonoBehaviour {
    protected WeldaNix.ClientClass.Consumable consumable;
    public GameObject baseObj;
    public UIButton borderButton;
    public UIBox name;
    public UIElemGameIcon itemIcon;
	public UIBox itemCount;
    public UIBox description;
	
	public void SetData(WeldaNix.ClientClass.Consumable consumable, MonoBehaviour scriptWithMethodToInvoke, string selectMethod) {
		// Stored before the config checks, so RefreshCount and Consumable still work when a lookup
		// fails.
		this.consumable = consumable;

		ClientServerCommon.ItemConfig.Item item = ClientServerCommon.ConfigDatabase.itemConfig.GetItemByID(consumable.ConsumableID);
		// A missing item or description config returns early and leaves the earlier texts and
		// button wiring in place.
		if (item == null) {
			return;
		}

		ClientServerCommon.ItemDescConfig.Item itemDesc = ClientServerCommon.ConfigDatabase.itemDescConfig.GetItemByID(item.ID);
		if (itemDesc == null) {
			return;
		}

        this.name.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, itemDesc.Name);
        this.itemIcon.SetData(itemDesc.AssetID);
		this.itemCount.Text = consumable.Amount.ToString();
        this.description.Text = ClientServerCommon.ConfigDatabase.stringsConfig.GetString(GameDefines.strBlkItemDesc, itemDesc.Desc);

        this.borderButton.methodToInvoke = selectMethod;
        this.borderButton.scriptWithMethodToInvoke = scriptWithMethodToInvoke;
        // The select handler receives this element and can read its Consumable.
        this.borderButton.Data = this;
    }

	public void RefreshCount() {
        // Reads the same Consumable object that was given to SetData, so it shows whatever Amount
        // that object holds now.
        this.itemCount.Text = this.consumable.Amount.ToString();
    }

    public Consumable Consumable {
        get {
            return this.consumable;
        }
    }
}
