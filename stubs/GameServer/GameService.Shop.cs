// Stand-in for the game server's shop, items, looks and money requests: changes the kept player as the client changes its own copy, by the shipped configs' prices and rules.
using System;
using System.Collections.Generic;
using ClientServerCommon;
using com.weldanix.corgi.protocol;
using static com.weldanix.corgi.protocol.Protocols;

namespace GameServer
{
	public partial class GameService
	{
		public partial class Account
		{
			// The day the daily statistics count.
			public DateTime StatsDay;
		}

		// itemConfig is the one AddPlayerJobs loads.
		FacadeConfig shopFacades;
		ExchangeConfig shopExchange;
		EnergyConfig shopEnergy;

		partial void AddShopJobs(ICfgParser parser)
		{
			shopFacades = Load<FacadeConfig>(parser, "FacadeConfig");
			shopExchange = Load<ExchangeConfig>(parser, "ExchangeConfig");
			shopEnergy = Load<EnergyConfig>(parser, "EnergyConfig");

			Add<SynchronizeMoneyReq, SynchronizeMoneyRes>(P_GAME_SYNCHRONIZE_MONEY_REQ, P_GAME_SYNCHRONIZE_MONEY_RES, SynchronizeMoney);
			Add<BuyGoodsReq, BuyGoodsRes>(P_GAME_BUY_GOODS_REQ, P_GAME_BUY_GOODS_RES, BuyGoods);
			Add<UseConsumableReq, UseConsumableRes>(P_GAME_USE_CONSUMABLE_REQ, P_GAME_USE_CONSUMABLE_RES, UseConsumable);
			Add<SellConsumableReq, SellConsumableRes>(P_GAME_SELL_CONSUMABLE_REQ, P_GAME_SELL_CONSUMABLE_RES, SellConsumable);
			Add<QueryFacadeGoodsListReq, QueryFacadeGoodsListRes>(P_TRADE_QUERY_FACADE_GOODS_LIST_REQ, P_TRADE_QUERY_FACADE_GOODS_LIST_RES, QueryFacadeGoodsList);
			Add<ChangeFacadeReq, ChangeFacadeRes>(P_GAME_CHANGE_FACADE_REQ, P_GAME_CHANGE_FACADE_RES, ChangeFacade);
			Add<SellFacadeReq, SellFacadeRes>(P_GAME_SELL_FACADE_REQ, P_GAME_SELL_FACADE_RES, SellFacade);
			Add<ExchangeGameMoneyReq, ExchangeGameMoneyRes>(P_GAME_EXCHANGE_GAME_MONEY_REQ, P_GAME_EXCHANGE_GAME_MONEY_RES, ExchangeGameMoney);
			Add<BuyPointReq, BuyPointRes>(P_GAME_BUY_POINT_REQ, P_GAME_BUY_POINT_RES, BuyPoint);
			// The login data the client counts today's statistics from.
			AddAfter<QueryPlayerInfoReq, QueryPlayerInfoRes>(P_GAME_QUERY_PLAYERINFO_REQ, (s, req, res) =>
			{
				if (s.Account.Player.avatarData != null)
					StartDay(s.Account);
			});
		}

		// The statistics with the DailyFlag count the day: a new day starts them all at 0.
		static void StartDay(Account a)
		{
			if (a.StatsDay != DateTime.UtcNow.Date)
				a.Player.avatarData.avatarStatistics.RemoveAll(x => (x.id & _StatsType.DailyFlag) != 0);
			a.StatsDay = DateTime.UtcNow.Date;
		}

		// Today's count of a daily statistic.
		static int DailyStatistic(Account a, int id)
		{
			StartDay(a);
			AvatarStatistics stat = a.Player.avatarData.avatarStatistics.Find(x => x.id == id);
			return stat == null ? 0 : stat.value;
		}

		ExchangeConfig.VIPSetting VIPSettingOf(PlayerData p)
		{
			return shopExchange.GetVIPSettingByVIPLevel(p.avatarData.vip) ?? new ExchangeConfig.VIPSetting();
		}

		int SynchronizeMoney(Session s, SynchronizeMoneyReq req, SynchronizeMoneyRes res)
		{
			res.gameMoney = s.Account.Player.gameMoney;
			res.realMoney = s.Account.Player.realMoney;
			res.vip = s.Account.Player.avatarData.vip;
			return E_GAME_SYNCHRONIZE_MONEY_SUCCESS;
		}

		// Gold is game money, coins are real money; false when the player lacks the amount.
		static bool Pay(PlayerData p, int currencyType, int count)
		{
			if (currencyType == _CurrencyType.Gold && p.gameMoney >= count)
				p.gameMoney -= count;
			else if (currencyType == _CurrencyType.Coin && p.realMoney >= count)
				p.realMoney -= count;
			else
				return false;
			return true;
		}

		static Consumable FindConsumable(AvatarData avatar, int id)
		{
			return avatar.consumables.Find(c => c.consumableID == id);
		}

		// PlayerCache.AddRewardItemToInventory: money items add Value x count, other items are consumables.
		void AddRewardItem(PlayerData p, int itemID, int count)
		{
			ItemConfig.Item item = itemConfig.GetItemByID(itemID);
			if (item == null)
				return;
			if (item.Type == ItemConfig.Item._Type.AddGold || item.Type == ItemConfig.Item._Type.AddGoldAuto)
				p.gameMoney += item.Value * count;
			else if (item.Type == ItemConfig.Item._Type.AddCoin || item.Type == ItemConfig.Item._Type.AddCoinAuto)
				p.realMoney += item.Value * count;
			else
				AddConsumable(p.avatarData, itemID, count);
		}

		// UIDlgPurchaseConfirm.PurchaseGoods: the price times the count, then each item: a look, money, or a consumable.
		int BuyGoods(Session s, BuyGoodsReq req, BuyGoodsRes res)
		{
			PlayerData p = s.Account.Player;
			GoodsConfig.Goods g = goodsConfig.GetGoodsByID(req.goodsID);
			bool look = g != null && IDSeg.ToAssetType(g.ID) == IDSeg._AssetType.Facade;
			ItemConfig.Item item = g == null ? null : itemConfig.GetItemByID(g.ID);
			if (g == null || !g.IsOpen || req.goodsCount <= 0 || !look && item == null)
				return E_GAME_BUY_GOODS_NO_SUCH_GOODS;
			int cost = g.CurrencyCount * req.goodsCount;
			if (!Pay(p, g.CurrencyType, cost))
				return E_GAME_BUY_GOODS_MONEY_NOT_ENOUGH;
			res.currencyType = g.CurrencyType;
			res.moneyDelta = -cost;
			res.Goodsitem.Add(new GoodsItem { itemID = g.ID, count = g.Count * req.goodsCount, durationType = g.DurationType, durationTime = g.DurationTime });
			if (look)
			{
				Facade f = p.avatarData.facades.Find(x => x.facadeID == g.ID);
				if (f == null)
					p.avatarData.facades.Add(f = new Facade { facadeID = g.ID });
				// Facade.AddRemainTime: -1 never runs out.
				if (f.RemainTime >= 0)
					f.RemainTime = g.DurationTime >= 0 ? f.RemainTime + g.DurationTime : g.DurationTime;
			}
			else
			{
				// The client adds a money item's Value once, whatever the count.
				if (item.Type == ItemConfig.Item._Type.AddGold)
					p.gameMoney += item.Value;
				else if (item.Type == ItemConfig.Item._Type.AddCoin)
					p.realMoney += item.Value;
				else
					AddConsumable(p.avatarData, g.ID, g.Count * req.goodsCount);
			}
			return E_GAME_BUY_GOODS_SUCCESS;
		}

		// UIPnlInventory.UseItem and UIDlgOpenBagGift: one is used and its effect applied.
		int UseConsumable(Session s, UseConsumableReq req, UseConsumableRes res)
		{
			PlayerData p = s.Account.Player;
			Consumable c = FindConsumable(p.avatarData, req.consumableID);
			ItemConfig.Item item = itemConfig.GetItemByID(req.consumableID);
			if (c == null || c.amount <= 0 || item == null)
				return E_GAME_USE_CONSUMABLE_NO_SUCH_CONSUMABLE;
			c.amount--;
			if (item.Type == ItemConfig.Item._Type.AddBattlePoint)
				p.avatarData.battlePoint += item.Value;
			else if (item.Type == ItemConfig.Item._Type.AddQuestPoint)
				p.avatarData.questPoint += item.Value;
			else if (item.Type == ItemConfig.Item._Type.GiftBag)
				foreach (ItemConfig.Item.SubItem sub in item.SubItemList)
					AddRewardItem(p, sub.ID, sub.Count);
			return E_GAME_USE_CONSUMABLE_SUCCESS;
		}

		// UIPnlInventory.OnSellConsumableConfirmed: the whole amount goes for SellPrice each, in gold.
		int SellConsumable(Session s, SellConsumableReq req, SellConsumableRes res)
		{
			PlayerData p = s.Account.Player;
			Consumable c = FindConsumable(p.avatarData, req.consumableID);
			ItemConfig.Item item = itemConfig.GetItemByID(req.consumableID);
			if (c == null)
				return E_GAME_SELL_CONSUMABLE_NOT_EXIST;
			if (item == null)
				return E_GAME_SELL_CONSUMABLE_CONFIG_NOT_EXIST;
			p.gameMoney += item.SellPrice * c.amount;
			c.amount = 0;
			return E_GAME_SELL_CONSUMABLE_SUCCESS;
		}

		// The goods whose item is a look, owned ones too.
		int QueryFacadeGoodsList(Session s, QueryFacadeGoodsListReq req, QueryFacadeGoodsListRes res)
		{
			QueryGoodsListRes all = new QueryGoodsListRes();
			QueryGoodsList(s, null, all);
			foreach (Goods goods in all.goods)
				if (IDSeg.ToAssetType(goods.goodsItem[0].itemID) == IDSeg._AssetType.Facade)
					res.goods.Add(goods);
			return E_TRADE_QUERY_FACADE_GOODS_LIST_SUCCESS;
		}

		// The owned looks named are worn, the others not.
		int ChangeFacade(Session s, ChangeFacadeReq req, ChangeFacadeRes res)
		{
			foreach (Facade f in s.Account.Player.avatarData.facades)
				f.isEquipped = req.facadeID.Contains(f.facadeID);
			return E_GAME_CHANGE_FACADE_SUCCESS;
		}

		// UIPnlMagicMirror.OnSellFacadeConfirmed: the look goes and FacadeConfig's CoinSellPrice is added to the gold.
		int SellFacade(Session s, SellFacadeReq req, SellFacadeRes res)
		{
			PlayerData p = s.Account.Player;
			Facade look = p.avatarData.facades.Find(f => f.facadeID == req.facadeID);
			if (look == null)
				return E_GAME_SELL_FACADE_FACADE_NOT_EXIST;
			// UIDlgMenuBorder.ShowMenu: a default look cannot be sold.
			if (look.isDefault)
				return E_GAME_SELL_FACADE_CANNOT_SELL_DEFAULT_FACADE;
			p.avatarData.facades.Remove(look);
			p.gameMoney += shopFacades.CoinSellPrice;
			return E_GAME_SELL_FACADE_SUCCESS;
		}

		// UIDlgGoldWash.OnClickWash: up to the VIP level's InGameExchangeTimesPerDay, the cost for today's washes (the
		// statistic the client counts them in), and the level's ExchangeGoldReward in gold.
		int ExchangeGameMoney(Session s, ExchangeGameMoneyReq req, ExchangeGameMoneyRes res)
		{
			PlayerData p = s.Account.Player;
			ExchangeConfig.InGameExchangeSetting setting = shopExchange.GetInGameExchangeSettingsByIdx(0);
			int times = DailyStatistic(s.Account, _StatsType.GoldWashCount_Daily);
			if (times >= VIPSettingOf(p).InGameExchangeTimesPerDay)
				return E_GAME_EXCHANGE_GAME_MONEY_REACHED_MAX_TIMES;
			if (!Pay(p, setting.FromCurrencyType, setting.GetCostCountByDailyTimes(times)))
				return E_GAME_EXCHANGE_GAME_MONEY_REAL_MONEY_NOT_ENOUGH;
			AddStatistic(p.avatarData, _StatsType.GoldWashCount_Daily, 1);
			p.gameMoney += levelConfig.GetLevelData(p.avatarData.avatarAttrib.level).ExchangeGoldReward;
			return E_GAME_EXCHANGE_GAME_MONEY_SUCCESS;
		}

		// UIDlgRecoverEnergy.OnBuy: up to the VIP level's daily maximum, the price step for the points bought today (the
		// statistic the client counts them in), and its RecoverPoint.
		int BuyPoint(Session s, BuyPointReq req, BuyPointRes res)
		{
			PlayerData p = s.Account.Player;
			EnergyConfig.EnergySetting setting = shopEnergy.GetEnergySettingByEnergyType(req.type);
			bool battle = req.type == EnergyConfig._EnergyType.BattlePoint;
			int stat = battle ? _StatsType.BuyBattlePointCount_Daily : _StatsType.BuyQuestPointCount_Daily;
			int bought = DailyStatistic(s.Account, stat);
			EnergyConfig.EnergySetting.Recover recover = setting == null ? null : setting.GetRecoverByBuyTimes(bought);
			if (recover == null)
				return E_GAME_BUY_POINT_FAILED;
			if (bought >= (battle ? VIPSettingOf(p).MaxBuyBattlePointCount : VIPSettingOf(p).MaxBuyQuestPointCount))
				return E_GAME_BUY_POINT_REACHED_MAX_TIMES;
			if (!Pay(p, recover.CurrencyType, recover.Count))
				return E_GAME_BUY_POINT_MONEY_NOT_ENOUGH;
			AddStatistic(p.avatarData, stat, 1);
			if (battle)
				p.avatarData.battlePoint += recover.RecoverPoint;
			else
				p.avatarData.questPoint += recover.RecoverPoint;
			return E_GAME_BUY_POINT_SUCCESS;
		}
	}
}
