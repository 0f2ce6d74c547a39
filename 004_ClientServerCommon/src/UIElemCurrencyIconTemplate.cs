/*
 * Maps a currency type to its icon button and copies that icon onto a sprite; three types are
 * known.
 */
using System;
using WeldaNix;
using UnityEngine;

/// <summary>
/// 货币图标分类
/// </summary>
[Serializable]
public class UIElemCurrencyIconTemplate {
	public UIButton gold;
	public UIButton coin;
    public UIButton contribution;

	public UIButton GetByType(int currencyType) {
		switch (currencyType) {
		case ClientServerCommon._CurrencyType.Gold:
			return this.gold;
		case ClientServerCommon._CurrencyType.Coin:
			return this.coin;
        case ClientServerCommon._CurrencyType.Contribution:
            return this.contribution;
		default:
			// Unmatched types fall back to the gold icon.
			return this.gold;
		}		
	}
	
	/// <summary>
	/// Unlike GetByType, SetUIIcon leaves the sprite's icon unchanged for an unmatched type.
	/// </summary>
	public void SetUIIcon(AutoSpriteControlBase sprite, int currencyType) {
		switch (currencyType) {
		case ClientServerCommon._CurrencyType.Gold:
			UIUtility.CopyIcon(sprite, this.gold);
			break;
		case ClientServerCommon._CurrencyType.Coin:
			UIUtility.CopyIcon(sprite, this.coin);
			break;
        case ClientServerCommon._CurrencyType.Contribution:
            UIUtility.CopyIcon(sprite, this.contribution);
            break;
		}
	}	
}
