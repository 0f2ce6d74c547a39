/*
 * Defines integer codes for devices, publishers, avatar attributes, elements, promotions,
 * currencies, combat kinds and more. Most groups derive from TypeNameContainer and have a static
 * Initialize that calls RegisterType for a string name and its value. ConfigDatabase.Initialize
 * calls most of these Initialize methods. Some groups are plain constant holders with no
 * registration. AST_TP, AVT_PRT_ASMB_TP, STY_MD and SCN_TP instead carry NAME and a VALS array
 * whose index matches each constant. AvatarAttributeType packs a variant number into the high 16
 * bits of an attribute code and the base attribute into the low 16.
 */
namespace ClientServerCommon
{
	#region _DeviceType
	/// <summary>
	/// Registers names for iPhone and Android only, so Unknown (0) has no registered name.
	/// </summary>
	public class _DeviceType : TypeNameContainer<_DeviceType>
	{
		public const int Unknown = 0;
		public const int iPhone = 1;
		public const int Android = 2;

		public static bool Initialize()
		{
			// The result starts true and is ANDed with each RegisterType result, so one false
			// makes the method return false. Every later registration still runs, because &= on
			// bools evaluates both operands.
			bool result = true;
			result &= RegisterType( "iPhone", iPhone );
			result &= RegisterType( "Android", Android );
			return result;
		}

		public static int GetCurrentDevictType()
		{
			// Returns the Android value, 2. There is no other branch and no input.
			return Android;
		}
		
	}
	#endregion

	#region _ProductPublisher
	public class _ProductPublisher : TypeNameContainer<_ProductPublisher>
	{
		/// <summary>
		/// Here the zero value, Local, is registered by name, unlike the Unknown zeros in the other
		/// containers.
		/// </summary>
		public const int Local = 0;
		public const int WeldaNix = 1;
		public const int Tencent = 2;
		public const int GalviTra = 3;

		public static bool Initialize()
		{
			bool result = true;
			result &= RegisterType( "Local", Local );
			result &= RegisterType( "WeldaNix", WeldaNix );
			result &= RegisterType( "Tencent", Tencent );
			result &= RegisterType( "GalviTra", GalviTra );
			return result;
		}
	}
	#endregion

	#region Avatar enumerations
	//####################################################################################
	public class AST_TP
	{
		/// <summary>
		/// VALS is indexed by these constants, so VALS[AVATAR] is VALS[1], which is "AVATAR". A new
		/// constant must be appended to VALS at the index equal to its value. NAME holds the
		/// group's name as a string.
		/// </summary>
		public const int INV = 0;
		public const int AVATAR = 1;
		public const string NAME = "AST_TP";
		public static readonly string[] VALS = { "INV", "AVATAR" };
	}
	
	//------------------------------------------------------------------------------------
	public class _AvatarResType : TypeNameContainer<_AvatarResType>
	{
		public static bool Initialize()
		{
			bool result = false;
			result &= RegisterType( "Male", Male );
			result &= RegisterType( "Female", Female );
			result &= RegisterType( "All", All );
			return true;
		}
		public const int Unknown = 0;
		public const int Male = 1;
		public const int Female = 2;
		/// <summary>
		/// 15 sets the low four bits, so it contains the Male (1) and Female (2) bits. For example,
		/// 15 &amp; Female = 2, which is nonzero.
		/// </summary>
		public const int All = 15;
	}

	//------------------------------------------------------------------------------------
	public class _AvatarPartType : TypeNameContainer<_AvatarPartType>
	{
		public static bool Initialize()
		{
			bool result = true;
			result &= RegisterType( "Skin", Skin );
			result &= RegisterType( "Head", Head );
			result &= RegisterType( "Hair", Hair );
			result &= RegisterType( "Body", Body );
			result &= RegisterType( "Leg", Leg );
			result &= RegisterType( "Face_eye", Face_eye );
			result &= RegisterType( "Face_mouth", Face_mouth );
			result &= RegisterType( "Suite", Suite );
			result &= RegisterType( "Weapon", Weapon );
			return result;
		}
		public const int Unknown	= 0;
		/// <summary>
		/// Part values run from 1 to 9 in a row and are registered in that same order.
		/// </summary>
		public const int Skin = 1;
		public const int Head = 2;
		public const int Hair = 3;
		public const int Body = 4;
		public const int Leg = 5;
		public const int Face_eye = 6;
		public const int Face_mouth = 7;
		public const int Suite = 8;
		public const int Weapon = 9;
	}

	//------------------------------------------------------------------------------------
	public class AVT_PRT_ASMB_TP
	{
		public const int INV = 0;
		/// <summary>
		/// Same pattern as AST_TP: VALS[4] is "ADDTNL_TEX", matching ADDTNL_TEX = 4.
		/// </summary>
		public const int BASE_TEX = 1;
		public const int MOUNT = 2;
		public const int USE_BASE_SKL = 3;
		public const int ADDTNL_TEX = 4;
		public const string NAME = "AVT_PRT_ASMB_TP";
		public static readonly string[] VALS = { "INV", "BASE_TEX", "MOUNT", "USE_BASE_SKL", "ADDTNL_TEX" };
	}

	//------------------------------------------------------------------------------------
	public class STY_MD
	{
		/// <summary>
		/// VALS[2] is "MINOR", matching MINOR = 2. This class is not registered through any
		/// container.
		/// </summary>
		public const int INV = 0;
		public const int MAJOR = 1;
		public const int MINOR = 2;
		public const string NAME = "STY_MD";
		public static readonly string[] VALS = { "INV", "MAJOR", "MINOR" };
	}

	//------------------------------------------------------------------------------------
	public class SCN_TP
	{
		/// <summary>
		/// VALS[2] is "BATTLE", matching BATTLE = 2. This class is not registered through any
		/// container.
		/// </summary>
		public const int INV = 0;
		public const int MENU = 1;
		public const int BATTLE = 2;
		public const string NAME = "SCN_TP";
		public static readonly string[] VALS = { "INV", "MENU", "BATTLE" };
	}
	#endregion

	#region AvatarAttribute
	public class AvatarAttributeType : TypeNameContainer<AvatarAttributeType>
	{
		/// <summary>
		/// A code's low 16 bits name the base attribute. Its high 16 bits hold a variant number: 1,
		/// 2 or 3 in the _P, _B and _S constants.
		/// </summary>
		public const int Unknown = 0;

		public const int MaxHP = 1;
		public const int HP = 2;
		public static bool IsBaseType( int type )
		{
			// AP_P is 0x00010000 | 10 = 65546. Its high part is nonzero, so the method returns
			// false. AP itself is 10, so the method returns true.
			return ( type & 0xffff0000 ) == 0; // 基础属性类型，无需添加上AvatarAbility的类型值
		}
		public static int GetBaseType( int type )
		{
			// Drops the variant bits. GetBaseType(AP_S), that is GetBaseType(0x0003000A), returns
			// 10, which is AP.
			return type & 0x0000ffff;
		}

		public const int AP = 10;
		/// <summary>
		/// All three AP variants share the low value 10, so GetBaseType maps each of them back to
		/// AP. The DfRg variants map back to 12 the same way.
		/// </summary>
		public const int AP_P = 0x00010000 | AP;
		public const int AP_B = 0x00020000 | AP;
		public const int AP_S = 0x00030000 | AP;
		public const int AS = 11;

		public const int DfRg = 12;
		public const int DfRg_P = 0x00010000 | DfRg;
		public const int DfRg_B = 0x00020000 | DfRg;
		public const int DfRg_S = 0x00030000 | DfRg;
		public const int DfR = 13;

		public const int APRg = 14;
		public const int APR = 15;

		public const int HRg = 16;
		public const int HR = 17;

		public const int DgRg = 18;
		public const int DgR = 19;

		public const int CSF = 20; // 固定伤害
		public const int CSRg = 21; // 暴击伤害比率波动范围（倍数）
		public const int CSR = 22; // 暴击伤害比率 ( CSRg * CSR + 1.0f )

		public const int RRg = 23;
		public const int RR = 24;

		public const int RSR = 30;

		public const int BR = 31;
		public const int CR = 32;
		public const int MAR = 33; // MissArg增值比率

		public const int DrWR = 40;
		public const int UWSR = 41;
		public const int UASR = 42;
		public const int UCSR = 43;
		public const int URSR = 44;
		public const int UIR = 45;

		//------------------------
		// C+S
		//------------------------
		public const int ExpGainFactor = 50; // 经验获得倍率，默认0.0f
		public const int MoneyGainFactor = 51; // 金钱获得倍率，默认0.0f
		public const int DropMoneyFactor = 52; // 掉落的金钱倍率，默认0.0f

		public static bool Initialize()
		{
			bool result = true;
			// The text section is set before registering. Each attribute then gets a third
			// argument, a text key formed as "AvatarAttribute_" plus its name.
			SetTextSectionName( "Code_AvatarAttribute" );
			result &= RegisterType( "MaxHP", MaxHP, "AvatarAttribute_MaxHP" );
			result &= RegisterType( "HP", HP, "AvatarAttribute_HP" );
			result &= RegisterType( "AP", AP, "AvatarAttribute_AP" );
			result &= RegisterType( "AP_P", AP_P, "AvatarAttribute_AP_P" );
			result &= RegisterType( "AP_B", AP_B, "AvatarAttribute_AP_B" );
			result &= RegisterType( "AP_S", AP_S, "AvatarAttribute_AP_S" );
			result &= RegisterType( "AS", AS, "AvatarAttribute_AS" );
			result &= RegisterType( "DfRg", DfRg, "AvatarAttribute_DfRg" );
			result &= RegisterType( "DfRg_P", DfRg_P, "AvatarAttribute_DfRg_P" );
			result &= RegisterType( "DfRg_B", DfRg_B, "AvatarAttribute_DfRg_B" );
			result &= RegisterType( "DfRg_S", DfRg_S, "AvatarAttribute_DfRg_S" );
			result &= RegisterType( "DfR", DfR, "AvatarAttribute_DfR" );
			result &= RegisterType( "APRg", APRg, "AvatarAttribute_APRg" );
			result &= RegisterType( "APR", APR, "AvatarAttribute_APR" );
			result &= RegisterType( "HRg", HRg, "AvatarAttribute_HRg" );
			result &= RegisterType( "HR", HR, "AvatarAttribute_HR" );
			result &= RegisterType( "DgRg", DgRg, "AvatarAttribute_DgRg" );
			result &= RegisterType( "DgR", DgR, "AvatarAttribute_DgR" );
			result &= RegisterType( "CSF", CSF, "AvatarAttribute_CSF" );
			result &= RegisterType( "CSRg", CSRg, "AvatarAttribute_CSRg" );
			result &= RegisterType( "CSR", CSR, "AvatarAttribute_CSR" );
			result &= RegisterType( "RRg", RRg, "AvatarAttribute_RRg" );
			result &= RegisterType( "RR", RR, "AvatarAttribute_RR" );
			result &= RegisterType( "RSR", RSR, "AvatarAttribute_RSR" );
			result &= RegisterType( "BR", BR, "AvatarAttribute_BR" );
			result &= RegisterType( "CR", CR, "AvatarAttribute_CR" );
			result &= RegisterType( "MAR", MAR, "AvatarAttribute_MAR" );
			result &= RegisterType( "DrWR", DrWR, "AvatarAttribute_DrWR" );
			result &= RegisterType( "UWSR", UWSR, "AvatarAttribute_UWSR" );
			result &= RegisterType( "UASR", UASR, "AvatarAttribute_UASR" );
			result &= RegisterType( "UCSR", UCSR, "AvatarAttribute_UCSR" );
			result &= RegisterType( "URSR", URSR, "AvatarAttribute_URSR" );
			result &= RegisterType( "UIR", UIR, "AvatarAttribute_UIR" );
			// These three gain factors are registered without a text key, unlike the attributes
			// above them.
			result &= RegisterType( "ExpGainFactor", ExpGainFactor );
			result &= RegisterType( "MoneyGainFactor", MoneyGainFactor );
			result &= RegisterType( "DropMoneyFactor", DropMoneyFactor );

			return result;
		}
	}
	#endregion

	#region _ElementType
	public class _ElementType : TypeNameContainer<_ElementType>
	{
		public const int Unkonw = 0;
		public const int Neutral = 1;
		public const int Water = 2;
		public const int Fire = 3;
		public const int Earth = 4;
		public const int Wind = 5;

		public static bool Initialize()
		{
			bool result = true;

			result &= RegisterType( "Neutral", Neutral );
			result &= RegisterType( "Water", Water );
			result &= RegisterType( "Fire", Fire );
			result &= RegisterType( "Earth", Earth );
			result &= RegisterType( "Wind", Wind );

			return result;
		}
	}
	#endregion

	#region _PromotionType
	public class _PromotionType : TypeNameContainer<_PromotionType>
	{
		public const int Unkonw = 0;
		public const int NewGoods = 1;
		public const int HotGoods = 2;
		/// <summary>
		/// Each value is a distinct power of two, so flags can be ORed without overlap. For
		/// example, NewGoods | DiscountGoods = 5.
		/// </summary>
		public const int DiscountGoods = 4;
		public const int SaleTimeLimitGoods = 8;

		public static bool Initialize()
		{
			bool result = true;

			result &= RegisterType( "NewGoods", NewGoods );
			result &= RegisterType( "HotGoods", HotGoods );
			result &= RegisterType( "DiscountGoods", DiscountGoods );
			result &= RegisterType( "SaleTimeLimitGoods", SaleTimeLimitGoods );

			return result;
		}
	}
	#endregion

	#region AvatarAbility
	public class AvatarAbilityType : TypeNameContainer<AvatarAbilityType>
	{
		public const int Unknown = 0;
		public const int CanUseSkill = 1;
		/// <summary>
		/// Only the two named abilities are registered; Unknown (0) is left out.
		/// </summary>
		public const int IsHighPriorityTurn = 2;

		public static bool Initialize()
		{
			bool result = true;

			result &= RegisterType( "CanUseSkill", CanUseSkill );
			result &= RegisterType( "IsHighPriorityTurn", IsHighPriorityTurn );

			return result;
		}
	}
	#endregion

	#region ValueModifyType
	public class ValueModifyType : TypeNameContainer<ValueModifyType>
	{
		public const int Unknown = 0;
		/// <summary>
		/// Only Replace, Value and Percentage get registered names; Unknown (0) does not.
		/// </summary>
		public const int Replace = 1;
		public const int Value = 2;
		public const int Percentage = 3;

		public static bool Initialize()
		{
			bool result = true;

			result &= RegisterType( "Replace", Replace );
			result &= RegisterType( "Value", Value );
			result &= RegisterType( "Percentage", Percentage );

			return result;
		}
	}
	#endregion

	#region _CurrencyType
	public class _CurrencyType : TypeNameContainer<_CurrencyType>
	{
		public const int Unknown = 0;
		public const int Gold = 1;
		public const int Coin = 2;
		public const int USD = 3;
		public const int CYN = 4;
		public const int Contribution = 5;
		public const int QQPoint = 6;
		public const int QQCoin = 7;

		public static bool Initialize()
		{
			bool result = true;

			// Uses the same text-section pattern as AvatarAttributeType. Every currency here gets
			// a "CurrencyType_" text key.
			SetTextSectionName( "Code_CurrencyType" );

			result &= RegisterType( "Gold", Gold, "CurrencyType_Gold" );
			result &= RegisterType( "Coin", Coin, "CurrencyType_Coin" );
			result &= RegisterType( "USD", USD, "CurrencyType_USD" );
			result &= RegisterType( "CYN", CYN, "CurrencyType_CYN" );
			result &= RegisterType( "Contribution", Contribution, "CurrencyType_Contribution" );
			result &= RegisterType( "QQPoint", QQPoint, "CurrencyType_QQPoint" );
			result &= RegisterType( "QQCoin", QQCoin, "CurrencyType_QQCoin" );
			return result;
		}
	}
	#endregion
	#region _RefreshControlType,用于战斗Buff刷新
	public class _RefreshControlType : TypeNameContainer<_RefreshControlType>
	{
		public const int Unknown = 0;
		/// <summary>
		/// This is the only registered value. ConfigDatabase.Initialize does not call this
		/// container's Initialize.
		/// </summary>
		public const int RefreshSelfAvatarIcon = 1;

		public static bool Initialize()
		{
			bool result = true;

			result &= RegisterType( "RefreshSelfAvatarIcon", RefreshSelfAvatarIcon );

			return result;
		}
	}
	#endregion
	#region _DungeonRewardType,地下城奖励种类
	public class _DungeonRewardType
	{
		/// <summary>
		/// Plain constants with no name registration, so no string name maps to these values.
		/// </summary>
		public const int Unknown = 0; // 未知，0
		public const int Item = 1; // 道具
		public const int Weapon = 2; // 武器
	}
	#endregion
	#region _ResetDungeonType,重置地下城的类型
	public class _ResetDungeonType
	{
		/// <summary>
		/// Plain constants with no name registration, so no string name maps to these values.
		/// </summary>
		public const int Unknown = 0; // 未知，0
		public const int OPEN = 1;
		public const int RESET = 2;
	}
	#endregion
	#region _RankType,排行榜种类
	public class RankType
	{
		/// <summary>
		/// Plain constants with no registration. RANK_TYPE_GUILD and RANK_TYPE_TOURNAMENT_POINT
		/// both equal 4, so a rank value of 4 cannot tell the two apart.
		/// </summary>
		public const int RANK_TYPE_WIN_COUNT = 0;
		public const int RANK_TYPE_POWER = 1; // 战力排行
		public const int RANK_TYPE_PVE = 2; // PVE

		public const int RANK_TYPE_ARENA = 3; // 竞技场排行

		public const int RANK_TYPE_GUILD = 4; // 公会排行 or 铜人堂肢解分数

		public const int RANK_TYPE_TOURNAMENT_POINT = 4; // 铜人堂
	}
	#endregion

	#region _CombatType,用于判断经行何种类型的战斗

	public class _CombatType : TypeNameContainer<_CombatType>
	{
		/// <summary>
		/// Each value identifies the source or opponent kind of a fight, as described in the
		/// comments beside it.
		/// </summary>
		public const int Unknown = 0;						// 未知
		public const int COMBAT_FROM_RANDOM_LIST = 1;		// 来自随机敌人列表的战斗
		public const int COMBAT_FROM_RIVAL_LIST = 2;		// 来自竞技场敌人列表的战斗
		public const int COMBAT_WITH_MASTER = 3;			// 与师父的切磋战斗
		public const int COMBAT_WITH_FRIEND_MASTRE = 4;		// 与好友队长的切磋战斗
		public const int COMBAT_FROM_RANK_LIST = 5;			// 来自排行榜的切磋战斗
		public const int COMBAT_FROM_FOLLOWER_LIST = 6;		// 与从者的战斗
		public const int COMBAT_FROM_MESSAGE_LIST = 7;      // 与从者邀请信息列表列表中邀请信息的战斗
		public const int COMBAT_QUEST_CHALLENGENPC = 8;     // 与挑战NPC任务需要的NPC挑战

		public const int COMBAT_WITH_DUNGEON_MONSTER = 9;	// 与地下城中的怪战斗
		public const int COMBAT_WITH_DUNGEON_OWNER = 10;	// 与地下城最后一间房援军的战斗
		
		public const int COMBAT_IN_TOURNAMENT = 11;			// 铜人堂战斗
		
		public const int COMBAT_FROM_ARENA_RESULT = 12;		// 与竞技场结果切磋战斗
		
		public const int COMBAT_WITH_GUILD_MONSTER = 13;    // 与公会共斗怪战斗

		public static bool Initialize()
		{
			bool result = true;

			// Registration does not follow numeric order. COMBAT_WITH_FRIEND_MASTRE (4),
			// COMBAT_WITH_GUILD_MONSTER (13) and Unknown (0) get no registered name.
			result &= RegisterType( "COMBAT_FROM_RANDOM_LIST", COMBAT_FROM_RANDOM_LIST );
			result &= RegisterType( "COMBAT_FROM_RIVAL_LIST", COMBAT_FROM_RIVAL_LIST );
			result &= RegisterType( "COMBAT_FROM_RANK_LIST", COMBAT_FROM_RANK_LIST );
			result &= RegisterType( "COMBAT_WITH_MASTER", COMBAT_WITH_MASTER );
			result &= RegisterType( "COMBAT_FROM_FOLLOWER_LIST", COMBAT_FROM_FOLLOWER_LIST );
			result &= RegisterType( "COMBAT_FROM_MESSAGE_LIST", COMBAT_FROM_MESSAGE_LIST );
			
			result &= RegisterType( "COMBAT_QUEST_CHALLENGENPC", COMBAT_QUEST_CHALLENGENPC );

			result &= RegisterType( "COMBAT_WITH_DUNGEON_MONSTER", COMBAT_WITH_DUNGEON_MONSTER );
			result &= RegisterType( "COMBAT_WITH_DUNGEON_OWNER", COMBAT_WITH_DUNGEON_OWNER );
			result &= RegisterType( "COMBAT_FROM_ARENA_RESULT", COMBAT_FROM_ARENA_RESULT );

			result &= RegisterType( "COMBAT_IN_TOURNAMENT", COMBAT_IN_TOURNAMENT );

			return result;
		}
	}

	#endregion
	//################################################
}
