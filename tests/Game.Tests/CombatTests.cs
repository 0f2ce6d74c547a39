using System.Diagnostics;
using Xunit;

namespace Game.Tests
{
    // Offline combat as the program really runs it: the Player host, a child process on its own data folder,
    // plays Player/commands-combat.txt over the shipped resources (LocalBusiness and the local battle record).
    public class CombatTests
    {
        [Fact]
        public void OfflineBattleFromTheOpponentsScreenReturnsToTheMainMenu()
        {
            string repo = Path.GetDirectoryName(Path.GetDirectoryName(UnityEngine.Resources.RootFolder));
            ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Player.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            };
            info.Environment["PLAYER_DATA"] = Path.Combine(Path.GetTempPath(), "combat" + Guid.NewGuid().ToString("N"));
            string output;
            using (Process player = Process.Start(info))
            {
                player.StandardInput.Write(File.ReadAllText(Path.Combine(repo, "Player", "commands-combat.txt")));
                player.StandardInput.Close();
                output = player.StandardOutput.ReadToEnd();
                player.WaitForExit();
            }

            Assert.Contains("  uiOpponents[0].name = player1", output);
            Assert.Contains("Loading local battle data : /text/localdata/battle", output);
            Assert.Contains("ChangeState 7 -> 8", output);
            Assert.Contains("[UIDlgBattleSummary]", output);
            // LocalBusiness answers the summary's AddCombatBonus, so no busy tip stays up.
            Assert.DoesNotContain("[UITipBusy]", output);
            Assert.Contains("ChangeState 8 -> 7", output);
        }
    }
}
