/*
 * Wraps the UIButton on a given root and shows an amount in a chosen currency. It copies the
 * matching icon from a border template and formats the text for each currency type.
 */
using WeldaNix;
using UnityEngine;

public class UIElemCurrencyBorder {
	private UIButton border;

	public UIElemCurrencyBorder(GameObject root) {
		this.border = root.GetComponent<UIButton>();
	}

	public void SetCurrency(int currencyType, int count, UIElemCurrencyBorderTemplate template) {
		// The icon is copied for every type; unmatched types get the template's dolor icon.
		UIUtility.CopyIcon(border, template.GetByType(currencyType));
		switch (currencyType) {
		case ClientServerCommon._CurrencyType.Gold:
			border.Text = GameDefines.GetGoldString(count);
			break;
		case ClientServerCommon._CurrencyType.Coin:
			border.Text = count.ToString();
			break;
		case ClientServerCommon._CurrencyType.USD:
            // Count is in hundredths: 1299 becomes 12.99 before the localized USD pattern is
            // applied, and CYN below is handled the same way.
            border.Text = string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIElemCurrency", "UIElemCurrency_USD"), (count / 100.0f));
			break;
		case ClientServerCommon._CurrencyType.CYN:
            border.Text =  string.Format(ClientServerCommon.ConfigDatabase.stringsConfig.GetString("Code_UIElemCurrency", "UIElemCurrency_CYN"), (count / 100.0f));
			break;
		// Types without a case keep the copied icon but show no text.
		default:
			border.Text = string.Empty;
			break;
		}	
	}

	public void Hide(bool tf) {
		this.border.Hide(tf);
	}
}
