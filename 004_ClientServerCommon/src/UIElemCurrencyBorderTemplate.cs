/*
 * Holds the gold, coin and dolor border buttons found under a root object and returns the one that
 * matches a currency type.
 */
using System;
using WeldaNix;
using UnityEngine;


/// <summary>
/// 带有按钮的货币. 取决于不同的美术版本，应该实例化不同的美术版本来展现。 
/// </summary>
[Serializable]
public class UIElemCurrencyBorderTemplate {
    public UIButton gold;
    public UIButton coin;
    public UIButton dolor;
	
	public void Initialize(GameObject root) {
        // Initialize must run before GetByType; each button is found by its child object name
        // under root.
        gold = ObjectUtility.GetComponentInChild<UIButton>(root, "tmplt_GoldBorder");
		coin = ObjectUtility.GetComponentInChild<UIButton>(root, "tmplt_CoinBorder");
		dolor = ObjectUtility.GetComponentInChild<UIButton>(root, "tmplt_DolorBorder");
	}
	
	public UIButton GetByType(int currencyType) {
		switch (currencyType) {
		case ClientServerCommon._CurrencyType.Gold:
			return this.gold;
		case ClientServerCommon._CurrencyType.Coin:
			return this.coin;
		// Every currency other than Gold and Coin maps to the dolor button.
		default:
			return this.dolor;
		}
	}	
}
