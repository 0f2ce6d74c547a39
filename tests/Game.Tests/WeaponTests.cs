using System.Security;
using System.Text.RegularExpressions;
using ClientServerCommon;
using Xunit;

namespace Game.Tests
{
    // The weapon and skill jobs online, as the README runs them: the Player host against the server stand-in
    // (ServerTests.Online) plays Player/commands-online.txt (the opponent), commands-online-weapons.txt (each job in
    // turn) and commands-online-weapons-again.txt (a new login), and the opponent's opponents screen; then the weapon
    // rules they rest on.
    [Collection("ConfigDatabase")]
    public class WeaponTests : IClassFixture<ServerTests.Online>
    {
        static readonly object playLock = new object();
        static string jobs, again, seen;
        readonly ServerTests.Online online;

        public WeaponTests(ServerTests.Online online)
        {
            this.online = online;
            lock (playLock)
                if (jobs == null)
                {
                    online.Play(Commands("commands-online.txt"));
                    jobs = online.Play(Commands("commands-online-weapons.txt"));
                    again = online.Play(Commands("commands-online-weapons-again.txt"));
                    seen = online.Play(OnlinePlayerTests.Login("player1", "") + OnlinePlayerTests.Opponents + "show\nquit\n");
                }
        }

        static string Commands(string file)
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Game.sln")))
                dir = dir.Parent;
            return File.ReadAllText(Path.Combine(dir.FullName, "Player", file));
        }

        // The output from the first line holding `from` up to the first line holding `to` after it.
        static string Between(string output, string from, string to)
        {
            int start = output.IndexOf(from);
            Assert.True(start >= 0, from);
            int end = output.IndexOf(to, start + from.Length);
            return output.Substring(start, (end < 0 ? output.Length : end) - start);
        }

        [Fact]
        public void TheJobsRunWithoutAnErrorOrAMissingString()
        {
            Assert.DoesNotContain("Error", jobs + again);
            Assert.DoesNotContain("Can't find string", jobs + again);
        }

        [Fact]
        public void EquippingAndUnequippingAWeaponChangeTheBattlePower()
        {
            // With the weapon, then without it, at the same level.
            MatchCollection power = Regex.Matches(jobs, @"selfPower = (\d+)");
            Assert.Equal(2, power.Count);
            Assert.NotEqual(power[0].Groups[1].Value, power[1].Groups[1].Value);
            // The opponent's list shows the battle power the player's own screen shows, the upgraded hammer worn.
            Assert.Equal(Regex.Match(again, @"selfPower = (\d+)").Groups[1].Value, Regex.Match(seen, @"uiOpponents\[0\]\.battlePower = (\d+)").Groups[1].Value);
        }

        [Fact]
        public void ALevelUpgradeIsPaidAndKept()
        {
            string lab = Between(jobs, "[UIPnlWpnStrengthen]", "[UIDlgTaskComplete]");
            Assert.Contains("nameAndLevel = [#FFFFFFFF] LV 1 Short Sword", lab);
            Assert.Contains("buckValue = 10", lab);
            // The day's login reward (100) and 20 gold from the battle, 10 paid, 100 from the goal quest the upgrade
            // finishes.
            Assert.Contains("nameAndLevel = [#FFFFFFFF] LV 2 Short Sword", jobs);
            Assert.Contains("gameMoneyCtrl = 210", jobs);
            Assert.Contains("levelValue = 3", again);
        }

        [Fact]
        public void TheQualityPageOpensAtItsLevelAndAnUpgradeUsesTheBoughtMaterial()
        {
            Assert.Contains("lockText = Opens at level 5.", jobs);
            string quality = Between(jobs, "[UITipMaterial]", "[UIPnlWpnInherit]");
            Assert.Contains("name = Whetstone", quality);
            Assert.Contains("curLevelAndQuality = [#B8FF00FF] LV 2 [Good]", quality);
            // Two coins for the missing half of the material.
            Assert.Contains("realMoneyCtrl = 3", quality);
        }

        [Fact]
        public void InheritingPassesLevelAndQualityAndTheOldWeaponGoes()
        {
            // Opened while locked at level 2, the page works once the player reaches its level.
            Assert.Contains("[UIPnlWpnInherit]\n  lockText = Opens at level 5.", jobs);
            string inherit = Between(jobs.Substring(jobs.IndexOf("[UITipMaterial]")), "[UIPnlWpnInherit]", "[UIDlgTaskComplete]");
            Assert.DoesNotContain("Opens at level", inherit);
            Assert.Contains("scrollList[1].name = [#FFFFFFFF]War Hammer", inherit);
            // 30 gold paid; then the hammer is level 2 and Good, and the sword is gone.
            Assert.Contains("gameMoneyCtrl = 180", inherit);
            inherit = inherit.Substring(inherit.LastIndexOf("[UIPnlWpnInherit]"));
            Assert.Contains("scrollList[0].name = [#B8FF00FF]War Hammer", inherit);
            Assert.Contains("scrollList[0].levelValue = 2", inherit);
            Assert.DoesNotContain("Short Sword", inherit);
        }

        [Fact]
        public void ASoldWeaponGoesForItsPrice()
        {
            Assert.Contains("goldIconSell = 100", jobs);
            Assert.Contains("gameMoneyCtrl = 350", jobs);
            Assert.Contains("Sabre", jobs);
            Assert.DoesNotContain("Sabre", again);
        }

        [Fact]
        public void RerolledLockedAndSavedSkillsShowAfterANewLogin()
        {
            Assert.Contains("You can lock at most 1 skills.", jobs);
            string info = Between(again, "[UIDlgEquipmentInfo]", "[UIPnlInventory]");
            Assert.Contains("nameCtrl = [#FDA14CFF]War Hammer", info);
            Assert.Contains("Level 3", info);
            Assert.Contains("skillIcons[1].levelCtrl = LV01", info);
            Assert.Contains("levelCtrl = 5", again);
        }

        [Fact]
        public void AnUpgradedSkillKeepsItsNewLevel()
        {
            // SkillUpgradeConfig's SuccessRate: the skill rises to level 2, its highest, or fails and drops by FailedLevel
            // (not below level 1) and can be upgraded again.
            string info = Between(again, "[UIDlgEquipmentInfo]", "[UIPnlInventory]");
            if (jobs.Contains("upgradeNoticeText = This skill is at its highest level."))
                Assert.Contains("skillIcons[0].levelCtrl = LV02", info);
            else
            {
                Assert.Equal(2, Regex.Matches(jobs, "upgradeNoticeText = Success chance:").Count);
                Assert.Contains("skillIcons[0].levelCtrl = LV01", info);
            }
        }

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
