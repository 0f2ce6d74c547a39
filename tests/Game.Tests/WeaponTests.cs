using System.Security;
using ClientServerCommon;
using Xunit;

namespace Game.Tests
{
    // The weapon rules the screens and the server stand-in read from ClientServerCommon.
    [Collection("ConfigDatabase")]
    public class WeaponTests
    {
        static SecurityElement Xml(string text)
        {
            Mono.Xml.SecurityParser parser = new Mono.Xml.SecurityParser();
            parser.LoadXml(text);
            return parser.ToXml();
        }

        static T Config<T>(string text) where T : ConfigBase, new()
        {
            T config = new T();
            config.Load(Xml(text));
            return config;
        }

        // Level costs 5, 10, 15, 25 for levels 0..3; two quality cases, the second costing 1.5 times; inherit over 2 levels.
        static void WithCosts(System.Action<EquipmentConfig> test)
        {
            // The type names (Weapon...) are registered as the game registers them before loading.
            ConfigDatabase.Initialize();
            LevelConfig shipped = ConfigDatabase.levelConfig;
            ConfigDatabase.levelConfig = Config<LevelConfig>(@"<LevelConfig MaxLevel=""3"" MaxWeaponLevel=""10"">
  <LevelData Level=""0"" UpgradeCost=""5"" />
  <LevelData Level=""1"" UpgradeCost=""10"" />
  <LevelData Level=""2"" UpgradeCost=""15"" />
  <LevelData Level=""3"" UpgradeCost=""25"" />
</LevelConfig>");
            try
            {
                test(Config<EquipmentConfig>(@"<EquipmentConfig EquipmentInheritLevelFactor=""2"">
  <UpgradeLevelSetting>
    <Upgrade EquipmentType=""Weapon"">
      <Case QualityLevel=""0"" CostFactor=""1"" />
      <Case QualityLevel=""1"" CostFactor=""1.5"" />
    </Upgrade>
  </UpgradeLevelSetting>
</EquipmentConfig>"));
            }
            finally
            {
                ConfigDatabase.levelConfig = shipped;
            }
        }

        [Fact]
        public void AnUpgradeCostsTheLevelsCostTimesTheQualitysFactorTruncated()
        {
            WithCosts(config =>
            {
                int weapon = EquipmentConfig._EquipmentType.Weapon;
                Assert.Equal(15, config.GetUpgradeLevelSetting(weapon, 0).GetUpgradeCost(2));
                // 15 * 1.5 = 22.5 is cut to 22.
                Assert.Equal(22, config.GetUpgradeLevelSetting(weapon, 1).GetUpgradeCost(2));
                // A level past the table costs as its last level; a quality or type without a case has no setting.
                Assert.Equal(25, config.GetUpgradeLevelSetting(weapon, 0).GetUpgradeCost(9));
                Assert.Null(config.GetUpgradeLevelSetting(weapon, 2));
                Assert.Null(config.GetUpgradeLevelSetting(EquipmentConfig._EquipmentType.Ring, 0));
            });
        }

        [Fact]
        public void InheritingCostsTheUpgradesOfTheOldWeaponsLastLevels()
        {
            WithCosts(config =>
            {
                int weapon = EquipmentConfig._EquipmentType.Weapon;
                // Factor 2: levels 3 and 2 of the old weapon, at its quality's factor.
                Assert.Equal(25 + 15, config.GetEquipmentInheritCost(weapon, 3, 0));
                Assert.Equal(37 + 22, config.GetEquipmentInheritCost(weapon, 3, 1));
                Assert.Equal(10 + 5, config.GetEquipmentInheritCost(weapon, 1, 0));
                // A quality without a case costs nothing.
                Assert.Equal(0, config.GetEquipmentInheritCost(weapon, 3, 2));
            });
        }
    }
}
