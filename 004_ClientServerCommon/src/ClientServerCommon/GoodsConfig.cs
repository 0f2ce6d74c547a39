/*
 * Loads a catalogue of goods from a "GoodsConfig" element, parsing each child with Goods.Load into
 * a record that exposes only getters, and indexes the results by ID. goodsList keeps load order
 * while id_indexMap maps each ID to its position in that list, so lookups by index and by ID reach
 * the same objects.
 */
namespace ClientServerCommon
{
	using System;
	using System.Collections.Generic;
	using System.Security;
	using UnityEngine;

	public class GoodsConfig : ConfigBase
	{
		public class Goods
		{
			private int id;

			private int count = 1;

			private int currencyType;

			private int currencyCount;

			private int value;

			private bool isOpen = true;

			private int durationType;

			private long durationTime = -1L;

			public int ID
			{
				get
				{
					return this.id;
				}
			}

			public int Count
			{
				get
				{
					return this.count;
				}
			}

			public int CurrencyType
			{
				get
				{
					return this.currencyType;
				}
			}

			public int CurrencyCount
			{
				get
				{
					return this.currencyCount;
				}
			}

			public int Value
			{
				get
				{
					return this.value;
				}
			}

			public bool IsOpen
			{
				get
				{
					return this.isOpen;
				}
			}

			public int DurationType
			{
				get
				{
					return this.durationType;
				}
			}

			public long DurationTime
			{
				get
				{
					return this.durationTime;
				}
			}

			/// <summary>
			/// Returns null for any other tag. ID and Value are read as hexadecimal, the other
			/// numbers as decimal, and each attribute uses the field's initializer as fallback, so
			/// DurationTime starts from -1 and IsOpen from true.
			/// </summary>
			public static GoodsConfig.Goods Load(SecurityElement element)
			{
				if (element.Tag != "Goods")
				{
					return null;
				}
				GoodsConfig.Goods goods = new GoodsConfig.Goods();
				goods.id = StrParser.ParseHexInt(element.Attribute("ID"), goods.id);
				goods.count = StrParser.ParseDecInt(element.Attribute("Count"), goods.count);
				goods.currencyType = TypeNameContainer<_CurrencyType>.Parse(element.Attribute("CurrencyType"), goods.currencyType);
				goods.currencyCount = StrParser.ParseDecInt(element.Attribute("CurrencyCount"), goods.currencyCount);
				goods.isOpen = StrParser.ParseBool(element.Attribute("IsOpen"), goods.isOpen);
				goods.durationTime = StrParser.ParseDecLong(element.Attribute("DurationTime"), goods.durationTime);
				goods.durationType = TypeNameContainer<ItemConfig.Item._DurationType>.Parse(element.Attribute("DurationType"), goods.durationType);
				goods.value = StrParser.ParseHexInt(element.Attribute("Value"), goods.value);
				return goods;
			}
		}

		private List<GoodsConfig.Goods> goodsList = new List<GoodsConfig.Goods>();

		private Dictionary<int, int> id_indexMap = new Dictionary<int, int>();

		public GoodsConfig()
			: base(2)
		{
		}

		public override void Load(SecurityElement element)
		{
			if (element.Tag != "GoodsConfig")
			{
				return;
			}
			if (element.Children != null)
			{
				foreach (SecurityElement element2 in element.Children)
				{
					GoodsConfig.Goods goods = GoodsConfig.Goods.Load(element2);
					// Null results and IDs already seen are skipped, so the first Goods with a
					// given ID wins and later duplicates are dropped without notice.
					if (goods == null || this.id_indexMap.ContainsKey(goods.ID))
					{
					}
					else
					{
						// The map entry must take the list's Count before the Add: for the third
						// stored goods Count is 2, exactly the index it then lands at.
						this.id_indexMap.Add(goods.ID, this.goodsList.Count);
						this.goodsList.Add(goods);
					}
				}
			}
		}

		public int GetGoodsCount()
		{
			return this.goodsList.Count;
		}

		public GoodsConfig.Goods GetGoodsByIndex(int index)
		{
			return this.goodsList[index];
		}

		public GoodsConfig.Goods GetGoodsByID(int ID)
		{
			if (!this.id_indexMap.ContainsKey(ID))
			{
				return null;
			}
			// Returns null for an unknown ID, whereas GetGoodsByIndex throws on an index outside
			// the list.
			return this.goodsList[this.id_indexMap[ID]];
		}

		/// <summary>
		/// Because Load keeps one Goods per ID, this scan finds at most one match: it returns the
		/// object GetGoodsByID(id) would return when that object's DurationTime equals
		/// durationTime, and null otherwise.
		/// </summary>
		public GoodsConfig.Goods GetFacadeGoods(int id, long durationTime)
		{
			List<GoodsConfig.Goods>.Enumerator enumerator = this.goodsList.GetEnumerator();
			while (enumerator.MoveNext())
			{
				GoodsConfig.Goods current = enumerator.Current;
				if (current.ID == id && current.DurationTime == durationTime)
				{
					return current;
				}
			}
			return null;
		}
	}
}
