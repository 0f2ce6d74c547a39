/*
 * Builds the shared config registry that client and server both read. ConfigSetting records a side
 * flag and one file name per config type. Initialize first calls every enumeration container's
 * static Initialize, then loads ClientConfig, then every game config. Each load goes through
 * LoadConfig, which creates the instance and compares that instance's side flag with the setting's
 * flag. The result is either stored in a process-wide static field or replaced by null. All
 * results live in static fields, so every later load overwrites what an earlier one left there.
 */
using System.Security;
using System.Collections.Generic;
using System;

namespace ClientServerCommon
{
	/// <summary>
	/// Base for every loadable config type. A subclass fixes the sides it belongs to by passing a
	/// flag to this constructor, and implements Load to read its data from the element the parser
	/// returns.
	/// </summary>
	public abstract class ConfigBase
	{
		/// <summary>
		/// Bit values meant to be ORed, so a config used on both sides passes Client | Server = 3.
		/// </summary>
		public class _LoadFlag
		{
			public const int Client = 1;
			public const int Server = 2;
		}

		/// <summary>
		/// Only LoadConfig calls this, and only after TestLoadFlag has passed for the setting's
		/// flag. The argument is whatever ICfgParser.Load returned for the file name registered
		/// under the concrete type.
		/// </summary>
		public abstract void Load( SecurityElement element );

		//------------------------------------------------------------------------
		public ConfigBase( int loadFlag )
		{
			// There is no setter, so the side flag stays fixed for the life of the instance.
			this.loadFlag = loadFlag;
		}
		//------------------------------------------------------------------------
		public bool TestLoadFlag( int flag )
		{
			// Passes when any bit is shared. An instance flag of 3 tested with 2 gives 3 & 2 = 2,
			// which is true. A flag of 1 tested with 2 gives 0, which is false. A zero on either
			// side always fails.
			return 0 != ( loadFlag & flag );
		}
		//------------------------------------------------------------------------
		public int LoadFlag
		{
			get
			{
				return loadFlag;
			}
		}
		//------------------------------------------------------------------------
		private int loadFlag = 0;
	}
	
	/// <summary>
	/// Global holder for the loaded configs: one static field per config type, filled or nulled by
	/// LoadConfig.
	/// </summary>
	public class ConfigDatabase

	{
		/// <summary>
		/// Describes one load run. It holds the side flag to test each config against and the file
		/// name to read for each config type.
		/// </summary>
		public class ConfigSetting
		{
			public ConfigSetting( int loadFlag )
			{
				// This value is what LoadConfig passes to each config's TestLoadFlag.
				this.loadFlag = loadFlag;
			}

			public int LoadFlag
			{
				get
				{
					return loadFlag;
				}
			}

			/// <summary>
			/// All the string properties below are write-only and store through SetConfigName keyed
			/// by the config's Type. A name can only be read back through GetConfigName.
			/// </summary>
			public string ClientConfig
			{
				set
				{
					SetConfigName( typeof( ClientConfig ), value );
				}
			}

			public string AvtConfig
			{
				set
				{
					SetConfigName( typeof( AvatarConfig ), value );
				}
			}
	
			public string AvtCreationConfig
			{
				set
				{
					SetConfigName( typeof( AvatarCreationConfig ), value );
				}
			}

			public string AnimConfig
			{
				set
				{
					SetConfigName( typeof( AnimationConfig ), value );
				}
			}
	
			public string WeaponLotteryConfig
			{
				set
				{
					SetConfigName( typeof( WeaponLotteryConfig ), value );
				}
			}

			public string ActionConfig
			{
				set
				{
					SetConfigName( typeof( ActionConfig ), value );
				}
			}
	
			public string SceneConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.SceneConfig ), value );
				}
			}
	
			public string LevelConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.LevelConfig ), value );
				}
			}

			public string ItemConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.ItemConfig ), value );
				}
			}

			public string ItemDescConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.ItemDescConfig ), value );
				}
			}

			public string GameConstantsConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.GameConstantsConfig ), value );
				}
			}

			public string QuestConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.QuestConfig ), value );
				}
			}

			public string NpcConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.NpcConfig ), value );
				}
			}

			public string AvatarIconConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.AvatarIconConfig ), value );
				}
			}

			public string SkillUpgradeConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.SkillUpgradeConfig ), value );
				}
			}

			public string StringsConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.StringsConfig ), value );
				}
			}

			public string FighterListConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.FighterListConfig ), value );
				}
			}

			public string FollowerConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.FollowerConfig ), value );
				}
			}

			public string SkillDescConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.SkillDescConfig ), value );
				}
			}

			public string NotificationConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.NotificationConfig ), value );
				}
			}

			public string IAPProductConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.IAPProductConfig ), value );
				}
			}

			public string DungeonConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.DungeonConfig ), value );
				}
			}

			public string RobotConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.RobotConfig ), value );
				}
			}

			public string FacadeConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.FacadeConfig ), value );
				}
			}


			public string GoodsConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.GoodsConfig ), value );
				}
			}

			public string TournamentConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.TournamentConfig ), value );
				}
			}

			public string GuildConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.GuildConfig ), value );
				}
			}

			public string ExchangeConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.ExchangeConfig ), value );
				}
			}

			public string EquipmentConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.EquipmentConfig ), value );
				}
			}

			public string CharacterGrowthConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.CharacterGrowthConfig ), value );
				}
			}

			public string EnergyConfig
			{
				set
				{
					SetConfigName( typeof( ClientServerCommon.EnergyConfig ), value );
				}
			}

			/// <summary>
			/// Returns string.Empty for a type that was never set or was cleared. LoadConfig hands
			/// that empty name to the parser unchanged.
			/// </summary>
			public string GetConfigName( Type type )
			{
				if( false == configList.ContainsKey( type ) )
				{
					return string.Empty;
				}
				return configList[type];
			}

			/// <summary>
			/// A null type is ignored. A null or empty value removes any existing entry instead of
			/// storing it. Otherwise the entry is added or overwritten, so for each type the last
			/// assignment wins.
			/// </summary>
			private void SetConfigName( Type type, string value )
			{
				if( null == type )
				{
					return;
				}

				if( null == value || string.Empty == value )
				{
					if( configList.ContainsKey( type ) )
					{
						configList.Remove( type );
					}
					return;
				}

				if( configList.ContainsKey( type ) )
				{
					configList[type] = value;
				}
				else
				{
					configList.Add( type, value );
				}
			}

			private string StringValue( string value )
			{
				return null != value ? value : string.Empty;
			}
			/// <summary>
			/// Holds at most one file name per config type, because the key is the Type itself.
			/// </summary>
			private Dictionary<Type, string> configList = new Dictionary<Type, string>();
			private int loadFlag = 0; 
		}
		/// <summary>
		/// These fields are shared by the whole process. Each LoadConfig call reassigns its field,
		/// to a fresh instance or to null, so readers must allow null for types excluded on the
		/// current side.
		/// </summary>
		public static ClientConfig clientConfig;
		public static AvatarConfig avtConfig;
		public static AvatarCreationConfig avtCreateionConfig;
		public static AnimationConfig animConfig;
		public static WeaponLotteryConfig weaponLotteryConfig;
		public static ActionConfig actionConfig;
		public static SceneConfig sceneConfig;
		public static LevelConfig levelConfig;
		public static ItemConfig itemConfig;
		public static ItemDescConfig itemDescConfig;
		public static GameConstantsConfig gameConstantsConfig;
		public static QuestConfig questConfig;
		public static NpcConfig npcConfig;
		public static AvatarIconConfig avatarIconConfig;
		public static SkillUpgradeConfig skillUpgradeConfig;
		public static StringsConfig stringsConfig;
		public static FighterListConfig fighterListConfig;
		public static FollowerConfig followerConfig;
		public static SkillDescConfig skillDescConfig;
		public static NotificationConfig notificationConfig;
		public static IAPProductConfig iapProductConfig;
		public static DungeonConfig dungeonConfig;
		public static RobotConfig robotConfig;
		public static FacadeConfig facadeConfig;
		public static GoodsConfig goodsConfig;
		public static TournamentConfig tournamentConfig;
		public static GuildConfig guildConfig;
		public static ExchangeConfig exchangeConfig;
		public static EquipmentConfig equipmentConfig;
		public static CharacterGrowthConfig characterGrowthConfig;
		public static EnergyConfig energyConfig;
		//------------------------------------------------------------------------
		public static void Initialize( ICfgParser cfgParser, ConfigSetting cfgSetting )
		{
			// The name registrations run before any config is loaded, and ClientConfig is loaded
			// before the game configs.
			Initialize();
			LoadClientConfig( cfgParser, cfgSetting );
			LoadGameConfig( cfgParser, cfgSetting );
		}

		public static void Initialize()
		{
			// Each container's Initialize returns a bool, and this method discards every one of
			// them. A failed registration therefore does not stop the calls that follow. Calling
			// this method twice repeats every registration.
			_DeviceType.Initialize();
			_ProductPublisher.Initialize();
			_CombatStateType.Initialize();
			_AvatarResType.Initialize();
			_AvatarPartType.Initialize();
			_EquipmentProficientType.Initialize();
			_ProficientTrainingType.Initialize();
			ClientServerCommon.AvatarAction._Type.Initialize();
			ClientServerCommon.Buff._DurationCheckType.Initialize();
			ClientServerCommon.ActionEffect._Type.Initialize();
			ClientServerCommon.ActionEffect._DestroyType.Initialize();
			ClientServerCommon.ActionEvent._Type.Initialize();
			ClientServerCommon.CombatTurn._Type.Initialize();
			ClientServerCommon.CombatTurn.TargetCondition._Type.Initialize();
			ClientServerCommon.CombatTurn.TargetCondition._SubType.Initialize();
			ClientServerCommon.CombatTurn._TestType.Initialize();
			ClientServerCommon.CombatTurn.Stage._StageType.Initialize();
			ClientServerCommon.CombatTurn.Stage._ValueType.Initialize();
			ClientServerCommon.CombatTurn.AssembleSetting._TargetType.Initialize();
			AvatarAttributeType.Initialize();
			AvatarAbilityType.Initialize();
			ValueModifyType.Initialize();
			ClientServerCommon.SceneConfig._Type.Initialize();
			ClientServerCommon.WeaponLotteryConfig._Type.Initialize();
			_ElementType.Initialize();
			_PromotionType.Initialize();
			_CurrencyType.Initialize();
			_CombatType.Initialize();
			_CombatResultType.Initialize();
			_InviteOutGameFriendType.Initialize();
			_UIType.Initialize();
			_StatsType.Initialize();
			_GameContextType.Initialize();
			_AvatarType.Initialize();
			_TencentUserIdentityType.Initialize();
			_CatchFollowerType.Initialize();
			_SkillType.Initialize();
			ClientServerCommon.ItemConfig.Item._Type.Initialize();
			ClientServerCommon.ItemConfig.Item._DurationType.Initialize();
			ClientServerCommon.QuestConfig._Type.Initialize();
			ClientServerCommon.QuestConfig._DisplayType.Initialize();
			ClientServerCommon.QuestConfig._ResetType.Initialize();
			ClientServerCommon.QuestConfig._QuestFinishType.Initialize();
			ClientServerCommon.QuestConfig._FinishCountType.Initialize();
			ClientServerCommon.QuestConfig._PhaseType.Initialize();
			ClientServerCommon.QuestConfig._ConditionType.Initialize();
			ClientServerCommon.QuestConfig._ConditionValueCompareType.Initialize();
			ClientServerCommon.QuestConfig._FinishCountType.Initialize();
			ClientServerCommon.QuestConfig._FinishUITitleType.Initialize();
			ClientServerCommon.QuestConfig.Cost._Type.Initialize();
			ClientServerCommon.QuestConfig.Reward._Type.Initialize();
			ClientServerCommon.QuestConfig.Quest.Action._Type.Initialize();
			ClientServerCommon.QuestConfig.Quest.Action_ShowTip._ArrowDirectionType.Initialize();
			ClientServerCommon.QuestConfig.GameContentSetting._Type.Initialize();
			ClientServerCommon.QuestConfig.Quest.Action_GetUserDataInt._UserDataIntType.Initialize();
			ClientServerCommon.QuestConfig.Quest.Action_GetUserDataStr._UserDataStrType.Initialize();
			ClientServerCommon.QuestConfig.Quest.Action_GetUserDataIntAndStr._UserDataIntAndStrType.Initialize();
			ClientServerCommon.NotificationConfig._Type.Initialize();
			ClientServerCommon.DungeonConfig.InstanceSet.Instance.Level._NPCType.Initialize();
			ClientServerCommon.EquipmentConfig._QualityType.Initialize();
			ClientServerCommon.EquipmentConfig._EquipmentType.Initialize();
			ClientServerCommon.EquipmentConfig._WeaponType.Initialize();
			ClientServerCommon.EquipmentConfig.UpgradeQualitySetting.Requirement._Type.Initialize();
			ClientServerCommon.SkillDescConfig.AssembleSetting._RequirementType.Initialize();
			ClientServerCommon.SkillUpgradeConfig.SkillUpgradeSetting._UpgradeType.Initialize();
			ClientServerCommon.EnergyConfig._EnergyType.Initialize();
		}

		public static void LoadClientConfig( ICfgParser cfgParser, ConfigSetting cfgSetting )
		{
			// LoadConfig creates a new instance of the type and tests its flag against the
			// setting's flag. It then either sets the field to null or passes the parser's result
			// for the file name registered under typeof(T) to the instance's Load.
			LoadConfig<ClientConfig>( cfgParser, cfgSetting, out clientConfig );
		}
		
		public static void LoadGameConfig( ICfgParser cfgParser, ConfigSetting cfgSetting )
		{
				// The game configs load one at a time in this fixed order. An exception from one
				// load stops the rest, so the fields after it keep their previous values.
				LoadConfig<AvatarConfig>( cfgParser, cfgSetting, out avtConfig );
				LoadConfig<AvatarCreationConfig>( cfgParser, cfgSetting, out avtCreateionConfig );
				LoadConfig<AnimationConfig>( cfgParser, cfgSetting, out animConfig );
				LoadConfig<WeaponLotteryConfig>( cfgParser, cfgSetting, out weaponLotteryConfig );
				LoadConfig<ActionConfig>( cfgParser, cfgSetting, out actionConfig );
				LoadConfig<SceneConfig>( cfgParser, cfgSetting, out sceneConfig );
				LoadConfig<LevelConfig>( cfgParser, cfgSetting, out levelConfig );
				LoadConfig<ItemConfig>( cfgParser, cfgSetting, out itemConfig );
				LoadConfig<ItemDescConfig>( cfgParser, cfgSetting, out itemDescConfig );
				LoadConfig<GameConstantsConfig>( cfgParser, cfgSetting, out gameConstantsConfig );
				LoadConfig<QuestConfig>( cfgParser, cfgSetting, out questConfig );
				LoadConfig<NpcConfig>( cfgParser, cfgSetting, out npcConfig );
				LoadConfig<AvatarIconConfig>( cfgParser, cfgSetting, out avatarIconConfig );
				LoadConfig<SkillUpgradeConfig>( cfgParser, cfgSetting, out skillUpgradeConfig );
				LoadConfig<StringsConfig>( cfgParser, cfgSetting, out stringsConfig );
				LoadConfig<FighterListConfig>( cfgParser, cfgSetting, out fighterListConfig );
				LoadConfig<FollowerConfig>( cfgParser, cfgSetting, out followerConfig );
				LoadConfig<SkillDescConfig>( cfgParser, cfgSetting, out skillDescConfig );
				LoadConfig<NotificationConfig>( cfgParser, cfgSetting, out notificationConfig );
				LoadConfig<IAPProductConfig>( cfgParser, cfgSetting, out iapProductConfig );
				LoadConfig<DungeonConfig>( cfgParser, cfgSetting, out dungeonConfig );
				LoadConfig<RobotConfig>( cfgParser, cfgSetting, out robotConfig );
				LoadConfig<FacadeConfig>( cfgParser, cfgSetting, out facadeConfig );
				LoadConfig<GoodsConfig>( cfgParser, cfgSetting, out goodsConfig );
				LoadConfig<TournamentConfig>( cfgParser, cfgSetting, out tournamentConfig );
				LoadConfig<GuildConfig>( cfgParser, cfgSetting, out guildConfig );
				LoadConfig<ExchangeConfig>( cfgParser, cfgSetting, out exchangeConfig );
				LoadConfig<EquipmentConfig>( cfgParser, cfgSetting, out equipmentConfig );
				LoadConfig<CharacterGrowthConfig>( cfgParser, cfgSetting, out characterGrowthConfig );
				LoadConfig<EnergyConfig>( cfgParser, cfgSetting, out energyConfig );
		}

		//------------------------------------------------------------------------
		private static void LoadConfig<T>( ICfgParser cfgParser, ConfigSetting cfgSetting, out T config )
			where T : ConfigBase, new()
		{
			config = new T();
			if( false == config.TestLoadFlag( cfgSetting.LoadFlag ) )
			{
				// The instance is created only so its flag can be read. When the sides share no
				// bit, the instance is dropped and the field becomes null, replacing anything
				// loaded earlier.
				config = null;
				return;
			}

			config.Load( cfgParser.Load( cfgSetting.GetConfigName( typeof( T ) ) ) );
		}
	}
}
