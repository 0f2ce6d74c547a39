using System.Diagnostics;
using System.Text.RegularExpressions;
using Xunit;

namespace Game.Tests
{
    // The online path as the program really starts: the server stand-in and the Player host run as child processes
    // (one ClientHelper and one GameMain per process), over a copy of the resources whose ClientConfig goes online.
    public class ServerTests : IClassFixture<ServerTests.Online>
    {
        public class Online : IDisposable
        {
            readonly string root = Path.Combine(Path.GetTempPath(), "online" + Guid.NewGuid().ToString("N"));
            readonly Process server;

            public Online()
            {
                Copy(Path.GetDirectoryName(UnityEngine.Resources.RootFolder), Path.Combine(root, "Assets"));

                // Port 0: the server takes a free one and names it.
                server = Start("GameServer.dll", "0", null);
                Match port = Match.Empty;
                while (!port.Success)
                    port = Regex.Match(server.StandardOutput.ReadLine(), @"listening on .*:(\d+)$");
                string config = Path.Combine(Resources, "text", "configs", "ClientConfig.xml");
                File.WriteAllText(config, File.ReadAllText(config)
                    .Replace("<UseLocalBusiness>true", "<UseLocalBusiness>false")
                    .Replace("<ServerPort>7001", "<ServerPort>" + port.Groups[1].Value));
                server.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
            }

            public string Resources { get { return Path.Combine(root, "Assets", "Resources"); } }

            static void Copy(string from, string to)
            {
                foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
                    Directory.CreateDirectory(dir.Replace(from, to));
                Directory.CreateDirectory(to);
                foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                    File.Copy(file, file.Replace(from, to));
            }

            Process Start(string program, string args, string playerData)
            {
                ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program) + " " + args)
                {
                    WorkingDirectory = root,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                };
                info.Environment["PLAYER_RESOURCES"] = Resources;
                if (playerData != null)
                    info.Environment["PLAYER_DATA"] = Path.Combine(root, playerData);
                return Process.Start(info);
            }

            // Runs the Player on its own data folder with these commands and returns what it printed.
            public string Play(string commands)
            {
                using (Process player = Start("Player.dll", "", Guid.NewGuid().ToString("N")))
                {
                    player.StandardInput.Write(commands);
                    player.StandardInput.Close();
                    string output = player.StandardOutput.ReadToEnd();
                    player.WaitForExit();
                    return output;
                }
            }

            public void Dispose()
            {
                server.Kill();
                server.Dispose();
                Directory.Delete(root, true);
            }
        }

        readonly Online online;

        public ServerTests(Online online)
        {
            this.online = online;
        }

        [Fact]
        public void OnlineStartUpReachesTheMainMenu()
        {
            string output = online.Play(OnlinePlayerTests.NewAvatar("alice") + @"show
quit
");
            Assert.Contains("Receive IS address: 127.0.0.1", output);
            Assert.Contains("  nameCtrl = alice", output);
            Assert.Contains("  levelCtrl = 1", output);
        }

        [Fact]
        public void ARefusedLoginShowsItsErrorText()
        {
            string output = online.Play(@"wait 4
type UIDlgLogin accountInputCtrl nobody
type UIDlgLogin passwordInputCtrl secret
click UIDlgLogin OnOk
wait 2
show
quit
");
            Assert.Contains("  errorCtrl = Wrong account name or password.", output);
        }
    }
}
