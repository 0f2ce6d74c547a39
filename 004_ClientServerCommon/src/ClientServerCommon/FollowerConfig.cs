/*
 * Reads follower settings from a FollowerConfig XML element: global tuning values, per-VIP-level
 * slot entries and work-duration entries, and exposes them through getters and lookups. Load sends
 * each child to its section loader by tag. After all children are read, it splits the work entries
 * into three groups by ascending duration. Slot and work entries are stored in file order, and
 * dictionaries map a VIP level or duration to a list index. For each level or duration, only the
 * first entry is kept.
 */
using System;
using System.Collections.Generic;
using System.Security;

namespace ClientServerCommon
{
	public class FollowerConfig : ConfigBase
	{
		/// <summary>
		/// Slot allowance tied to one VIP level, read from a FollowerSlot element.
		/// </summary>
		public class FollowerSlot
		{
			int vipLevel = 1;
			int normalSlotCount;
			int purchasableSlotCount;
			int purchaseCurrentType;
			int purchaseCost;
			public int VIPLevel
			{
				get { return vipLevel; }
			}
			public int NormalSlotCount
			{
				get { return normalSlotCount; }
			}
			public int PurchasableSlotCount
			{
				get { return purchasableSlotCount; }
			}
			public int PurchaseCurrentType
			{
				get { return purchaseCurrentType; }
			}
			public int PurchaseCost
			{
				get { return purchaseCost; }
			}

			/// <summary>
			/// Returns null when the tag is not FollowerSlot, so callers can skip foreign children.
			/// Each field starts at its initializer (VIPLevel 1, the rest 0) and passes its current
			/// value to the parser as the fallback.
			/// </summary>
			public static FollowerConfig.FollowerSlot Load(SecurityElement element)
			{
				if (element.Tag != "FollowerSlot")
				{
					return null;
				}

				FollowerSlot ret = new FollowerSlot();
				ret.vipLevel = StrParser.ParseDecInt(element.Attribute("VIPLevel"), ret.vipLevel);
				ret.normalSlotCount = StrParser.ParseDecInt(element.Attribute("NormalSlotCount"), ret.normalSlotCount);
				ret.purchasableSlotCount = StrParser.ParseDecInt(element.Attribute("PurchasableSlotCount"), ret.purchasableSlotCount);
				ret.purchaseCurrentType = TypeNameContainer<_CurrencyType>.Parse(element.Attribute("PurchaseCurrentType"), ret.purchaseCost);
				ret.purchaseCost = StrParser.ParseDecInt(element.Attribute("PurchaseCost"), ret.purchaseCost);
				return ret;
			}
		}

		/// <summary>
		/// One work option, keyed by its duration. The duration is read from the Duration
		/// attribute, not an attribute named WorkTime.
		/// </summary>
		public class WorkSetting
		{
			long workTime;
			float incomeFactor = 1f;

			public long WorkTime
			{
				get { return workTime; }
			}

			public float IncomeFactor
			{
				get { return incomeFactor; }
			}


			/// <summary>
			/// Returns null for any tag other than WorkSetting. The work time defaults to 0 and the
			/// income factor to 1 when their attributes yield nothing.
			/// </summary>
			public static FollowerConfig.WorkSetting Load(SecurityElement element)
			{
				if (element.Tag != "WorkSetting")
				{
					return null;
				}

				WorkSetting ret = new WorkSetting();
				ret.workTime = StrParser.ParseDecLong(element.Attribute("Duration"), ret.workTime);
				ret.incomeFactor = StrParser.ParseFloat(element.Attribute("IncomeFactor"), ret.incomeFactor);
				return ret;
			}

		}

		//////////////////////////////////////////////////////////////////////////

		public FollowerConfig() : base(3)
		{
		}

		/// <summary>
		/// Maps a catch type to its rate. The first value loaded for a type wins, and later
		/// duplicates are ignored.
		/// </summary>
		Dictionary<int, float> catchFollowerRateDict = new Dictionary<int, float>();
		long followerProtectTime = 0;
		long followerWorkIncomeProtectTime = 0;
		public long FollowerProtectTime
		{
			get { return followerProtectTime; }
			set { followerProtectTime = value; }
		}
		public long FollowerWorkIncomeProtectTime
		{
			get { return followerWorkIncomeProtectTime; }
			set { followerWorkIncomeProtectTime = value; }
		}
		float followerWorkStealableIncomeFactor = 1f;
		long followerWorkDurationResetTime = 0;
		long followerWorkGatherTime = 0;
		long followerWorkDuration = 0;

		long openFollowerProtectTime = 0;
		
		float followerWorkFriendGatherRewardFactor = 0.2f;
		int followerWorkFriendGatherRewardTimes = 5;

		int catchFollowerMaxLevel = 20;
		int followerWorkFriendGatherRewardMaxLevel = 20;

		public float FollowerWorkStealableIncomeFactor
		{
			get { return followerWorkStealableIncomeFactor; }
			set { followerWorkStealableIncomeFactor = value; }
		}
		public long FollowerWorkDurationResetTime
		{
			get { return followerWorkDurationResetTime; }
			set { followerWorkDurationResetTime = value; }
		}
		public long FollowerWorkGatherTime
		{
			get { return followerWorkGatherTime; }
			set { followerWorkGatherTime = value; }
		}
		public long FollowerWorkDuration
		{
			get { return followerWorkDuration; }
			set { followerWorkDuration = value; }
		}

		public long OpenFollowerProtectTime
		{
			get { return openFollowerProtectTime; }
			set { openFollowerProtectTime = value; }
		}

		public float FollowerWorkFriendGatherRewardFactor
		{
			get { return followerWorkFriendGatherRewardFactor; }
			set { followerWorkFriendGatherRewardFactor = value; }
		}
		public int FollowerWorkFriendGatherRewardTimes
		{
			get { return followerWorkFriendGatherRewardTimes; }
			set { followerWorkFriendGatherRewardTimes = value; }
		}
		public int CatchFollowerMaxLevel
		{
			get { return catchFollowerMaxLevel; }
			set { catchFollowerMaxLevel = value; }
		}
		public int FollowerWorkFriendGatherRewardMaxLevel
		{
			get { return followerWorkFriendGatherRewardMaxLevel; }
			set { followerWorkFriendGatherRewardMaxLevel = value; }
		}

		/// <summary>
		/// Reads scalar settings from child elements, and ignores unknown tags. Each field passes
		/// its current value as the parse fallback. When a tag repeats, the later element is parsed
		/// again with the earlier result as its fallback.
		/// </summary>
		void LoadGlobalSetting(SecurityElement element)
		{
			if (element.Tag != "GlobalSetting")
			{
				return;
			}

			if (element.Children != null)
			{
				foreach (SecurityElement child in element.Children)
				{
					switch (child.Tag)
					{
						case "CatchFollowerRate":
							// The catch type falls back to 0 when the attribute does not parse, so
							// such rates are filed under type 0.
							int catchType = TypeNameContainer<_CatchFollowerType>.Parse(child.Attribute("CatchFollowerType"), 0);
							float catchRate = StrParser.ParseFloat(child.Text, 0f);
							if (!catchFollowerRateDict.ContainsKey(catchType))
							{
								catchFollowerRateDict.Add(catchType, catchRate);
							}
							break;
						case "FollowerProtectTime":
							followerProtectTime = StrParser.ParseDecLong(child.Text, followerProtectTime);
							break;
						case "FollowerWorkIncomeProtectTime":
							followerWorkIncomeProtectTime = StrParser.ParseDecLong(child.Text, followerWorkIncomeProtectTime);
							break;
						case "FollowerWorkStealableIncomeFactor":
							followerWorkStealableIncomeFactor = StrParser.ParseFloat(child.Text, followerWorkStealableIncomeFactor);
							break;
						case "FollowerWorkDurationResetTime":
							followerWorkDurationResetTime = StrParser.ParseDecLong(child.Text, followerWorkDurationResetTime);
							break;
						case "FollowerWorkGatherTime":
							followerWorkGatherTime = StrParser.ParseDecLong(child.Text, followerWorkGatherTime);
							break;
						case "FollowerWorkDuration":
							followerWorkDuration = StrParser.ParseDecLong(child.Text, followerWorkDuration);
							break;
						case "FollowerWorkFriendGatherRewardFactor":
							followerWorkFriendGatherRewardFactor = StrParser.ParseFloat(child.Text, followerWorkFriendGatherRewardFactor);
							break;
						case "FollowerWorkFriendGatherRewardTimes":
							followerWorkFriendGatherRewardTimes = StrParser.ParseDecInt(child.Text, followerWorkFriendGatherRewardTimes);
							break;
						case "CatchFollowerMaxLevel":
							catchFollowerMaxLevel = StrParser.ParseDecInt(child.Text, catchFollowerMaxLevel);
							break;
						case "FollowerWorkFriendGatherRewardMaxLevel":
							followerWorkFriendGatherRewardMaxLevel = StrParser.ParseDecInt(child.Text, followerWorkFriendGatherRewardMaxLevel);
							break;
						case "OpenFollowerProtectTime":
							openFollowerProtectTime = StrParser.ParseDecLong(child.Text, openFollowerProtectTime);
							break;
					}
				}
			}
		}

		/// <summary>
		/// Returns 0 for a catch type that has no loaded rate, instead of throwing.
		/// </summary>
		public float GetCatchFollowerRate(int catchType)
		{
			if (!catchFollowerRateDict.ContainsKey(catchType))
			{
				return 0f;
			}

			return catchFollowerRateDict[catchType];
		}

		//slot
		List<FollowerSlot> followerSlotList = new List<FollowerSlot>();
		/// <summary>
		/// Maps a VIP level to its index in followerSlotList. Both are filled together in
		/// LoadFollowerSlotSet, so every value is a valid index.
		/// </summary>
		Dictionary<int, int> followerSlotVIPLevel_IdxMap = new Dictionary<int, int>();

		public int GetFollowerSlotCount()
		{
			return followerSlotList.Count;
		}
		/// <summary>
		/// The list indexer throws for an index outside 0..GetFollowerSlotCount()-1.
		/// </summary>
		public FollowerSlot GetFollowerSlotByIndex(int idx)
		{
			return followerSlotList[idx];
		}
		/// <summary>
		/// Exact-level lookup: returns null when no entry was loaded for that level.
		/// </summary>
		public FollowerSlot GetFollowerSlotByVIPLevel(int level)
		{
			if (!followerSlotVIPLevel_IdxMap.ContainsKey(level))
			{
				return null;
			}

			return followerSlotList[followerSlotVIPLevel_IdxMap[level]];
		}
		/// <summary>
		/// Scans in file order and returns the first entry whose level is strictly above the given
		/// one. This gives the next higher level only if entries appear in ascending order. For
		/// example, with levels 1, 3 and 5, level 2 gives the level-3 entry, and level 5 gives
		/// null.
		/// </summary>
		public FollowerSlot GetNextFollowerSlotByVIPLevel(int level)
		{
			for (int i = 0; i < followerSlotList.Count; i++)
			{
				if (followerSlotList[i].VIPLevel > level)
				{
					return followerSlotList[i];
				}
			}
			return null;
		}
		/// <summary>
		/// Same scan and result as GetNextFollowerSlotByVIPLevel.
		/// </summary>
		public FollowerSlot GetNextFollowerSlotListByVIPLevel(int level)
		{
			for (int i = 0; i < followerSlotList.Count; i++)
			{
				if (followerSlotList[i].VIPLevel > level)
				{
					return followerSlotList[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Adds normal and purchasable counts for every level from 0 up to and including the given
		/// level, and skips levels with no entry. For example, level 1 (2+1) and level 3 (1+1) give
		/// 5 at level 3, 3 at level 2, and 0 for a negative level.
		/// </summary>
		public int GetTotalUnlockedFollowerSlotByVIPLevel(int level)
		{
			int ret = 0;
			for (int i = 0; i <= level; i++)
			{
				FollowerSlot item = GetFollowerSlotByVIPLevel(i);
				if (item == null)
				{
					continue;
				}

				ret += item.NormalSlotCount + item.PurchasableSlotCount;
			}
			return ret;
		}

		/// <summary>
		/// Same inclusive 0..level sum as above, counting only normal slots.
		/// </summary>
		public int GetTotalUnlockedNormalFollowerSlotByVIPLevel(int level)
		{
			int ret = 0;
			for (int i = 0; i <= level; i++)
			{
				FollowerSlot item = GetFollowerSlotByVIPLevel(i);
				if (item == null)
				{
					continue;
				}

				ret += item.NormalSlotCount;
			}
			return ret;
		}

		/// <summary>
		/// Same inclusive 0..level sum, counting only purchasable slots.
		/// </summary>
		public int GetTotalUnlockedPurchasableFollowerSlotByVIPLevel(int level)
		{
			int ret = 0;
			for (int i = 0; i <= level; i++)
			{
				FollowerSlot item = GetFollowerSlotByVIPLevel(i);
				if (item == null)
				{
					continue;
				}

				ret += item.PurchasableSlotCount;
			}
			return ret;
		}

		/// <summary>
		/// Adds every loaded entry regardless of level, so it equals
		/// GetTotalUnlockedFollowerSlotByVIPLevel at the highest loaded level only when no level is
		/// negative.
		/// </summary>
		public int GetTotalFolloweSlotCount()
		{
			int ret = 0;
			foreach (FollowerSlot item in followerSlotList)
			{
				ret += (item.NormalSlotCount + item.PurchasableSlotCount);
			}
			return ret;
		}

		/// <summary>
		/// Ignores elements that are not FollowerSlotSet and children that fail FollowerSlot.Load.
		/// It also ignores a second entry for an already loaded VIP level.
		/// </summary>
		void LoadFollowerSlotSet(SecurityElement element)
		{
			if (element.Tag != "FollowerSlotSet")
			{
				return;
			}

			//add followerSlot
			if (element.Children != null)
			{
				foreach (SecurityElement followerSlotSetChild in element.Children)
				{
					FollowerSlot followerSlot = FollowerSlot.Load(followerSlotSetChild);
					if (followerSlot == null)
					{
						continue;
					}

					if (followerSlotVIPLevel_IdxMap.ContainsKey(followerSlot.VIPLevel))
					{
						continue;
					}

					followerSlotList.Add(followerSlot);
					// The index is taken right after Add, so it points at the entry just appended.
					followerSlotVIPLevel_IdxMap.Add(followerSlot.VIPLevel, followerSlotList.Count - 1);
				}
			}

		}

		//work setting
		List<WorkSetting> workSettingList = new List<WorkSetting>();
		/// <summary>
		/// Groups built by generateWorkSetingABC: A holds the three shortest durations, B the next
		/// three, and C the rest.
		/// </summary>
		List<WorkSetting> workSettingListA = new List<WorkSetting>();
		List<WorkSetting> workSettingListB = new List<WorkSetting>();
		List<WorkSetting> workSettingListC = new List<WorkSetting>();
		/// <summary>
		/// Maps a work duration to its index in workSettingList, so durations in the list are
		/// unique.
		/// </summary>
		Dictionary<long, int> time_workIdxDict = new Dictionary<long, int>();

		public int GetWorkSettingCount()
		{
			return workSettingList.Count;
		}
		/// <summary>
		/// Indexes the full list in file order, not the sorted groups.
		/// </summary>
		public WorkSetting GetWorkSettingByIndex(int idx)
		{
			return workSettingList[idx];
		}
		public int GetWorkSettingACount()
		{
			return workSettingListA.Count;
		}
		public WorkSetting GetWorkSettingAByIndex(int idx)
		{
			return workSettingListA[idx];
		}
		public int GetWorkSettingBCount()
		{
			return workSettingListB.Count;
		}
		public WorkSetting GetWorkSettingBByIndex(int idx)
		{
			return workSettingListB[idx];
		}
		public int GetWorkSettingCCount()
		{
			return workSettingListC.Count;
		}
		public WorkSetting GetWorkSettingCByIndex(int idx)
		{
			return workSettingListC[idx];
		}
		/// <summary>
		/// False until grouping has filled all three groups. With fewer than 6 entries grouping is
		/// skipped, and with exactly 6 group C stays empty, so at least 7 distinct durations are
		/// needed for true.
		/// </summary>
		public bool IsWorkSettingValid()
		{
			if (workSettingListA.Count == 0 || workSettingListB.Count == 0 || workSettingListC.Count == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Exact-duration lookup: returns null when no entry has that duration.
		/// </summary>
		public WorkSetting GetWorkSettingByWorkTime(long workTime)
		{
			if (!time_workIdxDict.ContainsKey(workTime))
			{
				return null;
			}

			return workSettingList[time_workIdxDict[workTime]];
		}

		/// <summary>
		/// Drops children that are not WorkSetting and any entry whose duration was already loaded.
		/// </summary>
		void LoadWorkSettingSet(SecurityElement element)
		{
			if (element.Tag != "WorkSettingSet")
			{
				return;
			}

			//add workSetting
			if (element.Children != null)
			{
				foreach (SecurityElement child in element.Children)
				{
					WorkSetting workSetting = WorkSetting.Load(child);
					if (workSetting == null)
					{
						continue;
					}

					if (time_workIdxDict.ContainsKey(workSetting.WorkTime))
					{
						continue;
					}

					workSettingList.Add(workSetting);
					time_workIdxDict.Add(workSetting.WorkTime, workSettingList.Count - 1);
				}
			}

		}

		/// <summary>
		/// Repeatedly removes the shortest remaining duration from a copy of the list. It does this
		/// three times for A and three times for B, then appends what is left to C in file order.
		/// For example, durations 60,10,50,20,40,30,70 give A = 10,20,30, B = 40,50,60 and C = 70.
		/// </summary>
		void generateWorkSetingABC()
		{
			// Needs six entries so both three-item loops always find an element in tempList.
			if (workSettingList.Count < 6)
			{
				return;
			}

			List<WorkSetting> tempList = new List<WorkSetting>();
			// Works on a copy, so workSettingList and the indexes in time_workIdxDict keep their
			// file order.
			tempList.AddRange(workSettingList);

			workSettingListA.Clear();
			while (true)
			{
				WorkSetting min = tempList[0];
				foreach (WorkSetting workSetting in tempList)
				{
					if (workSetting.WorkTime < min.WorkTime)
					{
						min = workSetting;
					}
				}
				workSettingListA.Add(min);
				tempList.Remove(min);

				if (workSettingListA.Count == 3)
				{
					break;
				}
			}

			workSettingListB.Clear();
			while (true)
			{
				WorkSetting min = tempList[0];
				foreach (WorkSetting workSetting in tempList)
				{
					if (workSetting.WorkTime < min.WorkTime)
					{
						min = workSetting;
					}
				}
				workSettingListB.Add(min);
				tempList.Remove(min);

				if (workSettingListB.Count == 3)
				{
					break;
				}
			}

			// Group C keeps its remaining entries unsorted.
			workSettingListC.AddRange(tempList);


		}


		//////////////////////////////////////////////////////////////////////////
		public override void Load(SecurityElement element)
		{
			// Any other root tag leaves the config unchanged.
			if (element.Tag != "FollowerConfig")
			{
				return;
			}

			//add child
			if (element.Children != null)
			{
				foreach (SecurityElement child in element.Children)
				{
					switch (child.Tag)
					{
						case "GlobalSetting":
							LoadGlobalSetting(child);
							break;
						case "FollowerSlotSet":
							LoadFollowerSlotSet(child);
							break;
						case "WorkSettingSet":
							LoadWorkSettingSet(child);
							break;
					}
				}

				// Runs after the loop, so grouping sees every WorkSettingSet regardless of where
				// it appears among the children.
				generateWorkSetingABC();

			}


		}



	}


}
