/*
 * Tests the shared config layer and common game rules against the shipped configuration files:
 * loading them into the static ConfigDatabase, name and password validation, avatar attribute and
 * battle power formulas, reward interpolation, the seeded SyncRandomer and the parsers' fallbacks
 * to defaults. LoadShipped loads the configs once per process under a lock, and each test that
 * reads config values calls it first. The expected numbers are the ones the shipped files give
 * through these formulas, so changing a config file can break these assertions.
 */
using System.Collections.Generic;
using System.IO;
using ClientServerCommon;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// xUnit runs classes of one collection one at a time, which keeps these tests off the static
    /// ConfigDatabase while GameCoreTests uses it.
    /// </summary>
    [Collection("ConfigDatabase")]
    public class ConfigTests
    {
        static readonly object loadLock = new object();
        /// <summary>
        /// Read and written only inside the lock, so parallel callers load the configs once.
        /// </summary>
        static bool loaded;

        /// <summary>
        /// Walks up from the test output folder to the folder holding Game.sln; the tests must run
        /// somewhere below it.
        /// </summary>
        static string ConfigFolder()
        {
            DirectoryInfo dir = new DirectoryInfo(System.AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Game.sln")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "Assets", "Resources", "text", "configs");
        }

        // Loads the shipped configs the way SysResDL does: client side (1), file names under /text/configs.
        internal static void LoadShipped()
        {
            lock (loadLock)
            {
                if (loaded)
                    return;
                // The Client flag selects the client-side loading; the first test checks that the
                // server-only configs stay null.
                ConfigDatabase.ConfigSetting setting = new ConfigDatabase.ConfigSetting(ConfigBase._LoadFlag.Client);
                setting.ClientConfig = "/text/configs/ClientConfig";
                setting.AvtConfig = "/text/configs/AvatarConfig";
                setting.AvtCreationConfig = "/text/configs/AvatarCreationConfig";
                setting.AnimConfig = "/text/configs/AnimationConfig";
                setting.ActionConfig = "/text/configs/ActionConfig";
                setting.SceneConfig = "/text/configs/SceneConfig";
                setting.LevelConfig = "/text/configs/LevelConfig";
                setting.ItemConfig = "/text/configs/itemConfig";
                setting.ItemDescConfig = "/text/configs/itemDescConfig";
                setting.GameConstantsConfig = "/text/configs/GameConstantConfig";
                setting.WeaponLotteryConfig = "/text/configs/WeaponLotteryConfig";
                setting.QuestConfig = "/text/configs/QuestConfig";
                setting.AvatarIconConfig = "/text/configs/AvatarIconConfig";
                setting.SkillUpgradeConfig = "/text/configs/SkillUpgradeConfig";
                setting.StringsConfig = "/text/configs/Text";
                setting.FollowerConfig = "/text/configs/FollowerConfig";
                setting.SkillDescConfig = "/text/configs/SkillDescConfig";
                setting.NotificationConfig = "/text/configs/NotificationConfig";
                setting.DungeonConfig = "/text/configs/DungeonConfig";
                setting.RobotConfig = "/text/configs/RobotConfig";
                setting.NpcConfig = "/text/configs/NpcConfig";
                setting.FacadeConfig = "/text/configs/FacadeConfig";
                setting.GuildConfig = "/text/configs/GuildConfig";
                setting.ExchangeConfig = "/text/configs/ExchangeConfig";
                setting.EquipmentConfig = "/text/configs/EquipmentConfig";
                setting.CharacterGrowthConfig = "/text/configs/CharacterGrowthConfig";
                setting.EnergyConfig = "/text/configs/EnergyConfig";

                // The parser reads through an asset bundle made from the configs folder, and the
                // setting's names are what it looks up there.
                CfgXmlParserFromAssetBundle parser = new CfgXmlParserFromAssetBundle(AssetBundle.CreateFromFile(ConfigFolder()));
                ConfigDatabase.Initialize(parser, setting);
                // Set only after Initialize returns, so a failed load leaves the flag false and
                // the next call tries again.
                loaded = true;
            }
        }

        [Fact]
        public void ShippedConfigsLoadOnTheClientSide()
        {
            LoadShipped();

            Assert.Equal("127.0.0.1", ConfigDatabase.clientConfig.ServerIP);
            Assert.Equal(7001, ConfigDatabase.clientConfig.ServerPort);
            Assert.Equal("Loading...", ConfigDatabase.stringsConfig.GetString("Code_SysLoading", "SysLoading_Text_Loading"));
            Assert.Equal(30, ConfigDatabase.gameConstantsConfig.MaxCombatTurnCount);
            // This equipment ID is the weapon the attribute and battle power tests below equip.
            EquipmentConfig.Equipment sword = ConfigDatabase.equipmentConfig.GetEquipmentByID(0x06000001);
            Assert.Equal(EquipmentConfig._WeaponType.Light, sword.SubType);
            Assert.Equal(_EquipmentProficientType.Piercing, sword.ProficientType);
            Assert.Equal(1, ConfigDatabase.sceneConfig.GetSceneCountByType(SceneConfig.SceneType.Level));
            // Server-side configs are left out on the client.
            Assert.Null(ConfigDatabase.fighterListConfig);
            Assert.Null(ConfigDatabase.tournamentConfig);
            Assert.Null(ConfigDatabase.goodsConfig);
        }

        /// <summary>
        /// 0 means accepted; the two-character name gives 1 and the name with a space gives 2.
        /// </summary>
        [Theory]
        [InlineData("hero_01", 0)]
        [InlineData("ab", 1)]
        [InlineData("bad name", 2)]
        public void UserNamesAreValidated(string name, int result)
        {
            Assert.Equal(result, StringValidator.validUserName(name));
        }

        /// <summary>
        /// The six-character password is accepted and the five-character one gives 1.
        /// </summary>
        [Theory]
        [InlineData("secret", 0)]
        [InlineData("short", 1)]
        public void PasswordsAreValidated(string password, int result)
        {
            Assert.Equal(result, StringValidator.validPassword(password));
        }

        [Fact]
        public void AvatarAttributesAddLevelConstantsWeaponProficiencyAndEmptySlots()
        {
            LoadShipped();
            // A proficiency of value 10; the AP_P and DfRg_P results below are this 10 times 0.5
            // and 0.25.
            List<CommonAlgorithm.Proficient> proficients = new List<CommonAlgorithm.Proficient> { new CommonAlgorithm.Proficient(1, 10) };
            // The second argument is the weapon's level, used in the AP sum below as 2 times a
            // delta of 2.
            List<CommonAlgorithm.Equipment> equipments = new List<CommonAlgorithm.Equipment> { new CommonAlgorithm.Equipment(0x06000001, 2, 0) };
            Dictionary<int, float> attributes = new Dictionary<int, float>();

            // Avatar level 1 with no other list items and both flags false; the result is true
            // once the attributes are written.
            Assert.True(CommonAlgorithm.CalculateAvatarAttribute(1, proficients, equipments, new List<int>(), false, false, ref attributes));

            Assert.Equal(1000f, attributes[AvatarAttributeType.MaxHP]);
            // Traced: 10 + 4 + 8 gives an AP of 22.
            Assert.Equal(10 + 2 * 2 + 8f, attributes[AvatarAttributeType.AP]);     // weapon base + level*delta, one empty slot
            // Traced: 1 + 5 + 2 + 27 gives an AS of 35.
            Assert.Equal(1 + 5 + 1 * 2 + 27f, attributes[AvatarAttributeType.AS]); // constant + weapon + one empty slot
            Assert.Equal(10 * 0.5f, attributes[AvatarAttributeType.AP_P]);
            Assert.Equal(10 * 0.25f, attributes[AvatarAttributeType.DfRg_P]);
            Dictionary<int, float> nothing = null;
            // A null dictionary makes it return false instead of writing attributes.
            Assert.False(CommonAlgorithm.CalculateAvatarAttribute(1, proficients, equipments, new List<int>(), false, false, ref nothing));
        }

        [Fact]
        public void BattlePowerAveragesTheWeaponSlots()
        {
            LoadShipped();
            List<CommonAlgorithm.Proficient> none = new List<CommonAlgorithm.Proficient>();
            // About 20 × 3.0366 ≈ 60.73, the score a weaponless slot gets at level 1.
            double emptySlot = 10 * 2 * System.Math.Cbrt(27 + 1);

            // With no equipment every slot scores emptySlot, so the average equals it.
            double bare = CommonAlgorithm.CalculateBattlePower(1, none, new List<CommonAlgorithm.Equipment>(), new List<int>());
            double armed = CommonAlgorithm.CalculateBattlePower(1, none, new List<CommonAlgorithm.Equipment> { new CommonAlgorithm.Equipment(0x06000001, 0, 0) }, new List<int>());

            // Compared to three decimal places because the result is a floating-point cube-root
            // formula.
            Assert.Equal(emptySlot, bare, 3);
            // The weapon's AP is doubled by WeaponBattlePowerFactor in its own slot.
            Assert.Equal((10 * System.Math.Cbrt(20) * System.Math.Cbrt(5 + 1) + emptySlot) / 2, armed, 3);
        }

        [Fact]
        public void CombatRewardIsInterpolatedBetweenLevels()
        {
            LoadShipped();
            int winExp, loseExp, winGold, loseGold, droppedGold, winStone, loseStone, droppedStone;

            // A battle power of 64.5 lies between two levels' values, so every reward is
            // interpolated and then rounded to an int.
            Assert.True(CommonAlgorithm.CalculateRewardByBattlePower(64.5, out winExp, out loseExp, out winGold, out loseGold, out droppedGold, out winStone, out loseStone, out droppedStone));

            Assert.Equal(15, winExp);
            Assert.Equal(7, loseExp);
            Assert.Equal(30, winGold);
            Assert.Equal(7, loseGold);
            Assert.Equal(3, droppedGold);
            Assert.Equal(2, winStone);
        }

        [Fact]
        public void SyncRandomersWithTheSameSeedsDrawTheSameAndWrapAround()
        {
            // Two generators given the same seed list draw the same sequence; b's second
            // Initialize must be ignored for the equality below to hold.
            SyncRandomer a = new SyncRandomer();
            SyncRandomer b = new SyncRandomer();
            a.Initialize(1, new[] { 250, 999, 0 }, 1000);
            b.Initialize(2, new[] { 250, 999, 0 }, 1000);
            // This second call has a different ID and seed list; the ID check below shows that b
            // keeps the first setup.
            b.Initialize(3, new[] { 500 }, 1000);

            int idx = -1;
            int[] drawsA = new int[4];
            for (int i = 0; i < 4; i++)
            {
                drawsA[i] = a.Next(8, out idx);
                Assert.Equal(drawsA[i], b.Next(8, out idx));
            }
            // With bound 8 the seeds 250, 999 and 0 give 2, 7 and 0; the fourth draw wraps back to
            // the first seed and gives 2 again.
            Assert.Equal(new[] { 2, 7, 0, 2 }, drawsA);
            // idx reports which seed the last draw used, here index 0 after the wrap.
            Assert.Equal(0, idx);
            Assert.Equal(2, b.ID);
        }

        [Fact]
        public void MalformedValuesAndUnknownNamesFallBackToTheDefault()
        {
            ConfigDatabase.Initialize();

            // Trailing garbage makes the whole value invalid, so the default 7 comes back instead
            // of 12.
            Assert.Equal(7, StrParser.ParseDecInt("12x", 7));
            Assert.Equal(0x0E000001, StrParser.ParseHexInt("0x0E000001", 0));
            Assert.Equal(5, StrParser.ParseHexInt("0xZZ", 5));
            // The match is case-insensitive for "TRUE".
            Assert.True(StrParser.ParseBool("TRUE", false));
            Assert.Equal(1.5f, StrParser.ParseFloat("oops", 1.5f));
            // A color with only two components falls back to white.
            Assert.Equal(Color.white, StrParser.ParseColor("1,0"));
            Assert.Equal(EquipmentConfig._WeaponType.Bow, EquipmentConfig._WeaponType.Parse("Bow", 0));
            Assert.Equal(-1, EquipmentConfig._WeaponType.Parse("Crossbow", -1));
            // With no default given, an unknown name parses to 0.
            Assert.Equal(0, ActionEffect._Type.Parse("NoSuchEffect"));
            // Each item of the list is parsed on its own, and an unknown one is replaced by the
            // default in place instead of being dropped.
            Assert.Equal(new List<int> { _AvatarPartType.Head, 0 }, _AvatarPartType.ParseList("Head, Tail", 0));
        }
    }
}
