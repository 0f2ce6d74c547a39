/*
 * Runs the game server and the Player host as separate dotnet child processes over a temporary
 * copy of the resources, and drives each Player by writing commands to its standard input and
 * reading what it prints. The Online fixture copies the resources and starts one server on a port
 * the server picks itself. It then rewrites the copied ClientConfig to go online to that port and
 * drains the server's output. Start and Play launch Players, each on a fresh data folder, until
 * Dispose kills the server and deletes the whole temporary tree.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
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
            /// <summary>
            /// A new folder name per fixture instance keeps the copies and data folders of
            /// different test classes apart.
            /// </summary>
            readonly string root = Path.Combine(Path.GetTempPath(), "online" + Guid.NewGuid().ToString("N"));
            readonly Process server;

            public Online()
            {
                // The parent of the resources folder is copied as Assets, so the Resources
                // property below points into the copy.
                Copy(Path.GetDirectoryName(UnityEngine.Resources.RootFolder), Path.Combine(root, "Assets"));

                // Port 0: the server takes a free one and names it.
                server = Start("GameServer.dll", "0", null);
                Match port = Regex.Match(ReadUntil(server, "listening on"), @"listening on .*:(\d+)");
                string config = Path.Combine(Resources, "text", "configs", "ClientConfig.xml");
                // Each Replace only changes anything if the config holds exactly that text;
                // otherwise the file is written back as it was.
                File.WriteAllText(config, File.ReadAllText(config)
                    .Replace("<UseLocalBusiness>true", "<UseLocalBusiness>false")
                    .Replace("<ServerPort>7001", "<ServerPort>" + port.Groups[1].Value));
                // Reads the server's remaining output in the background, without awaiting it, so
                // the redirected pipe never fills and stalls the server.
                server.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
            }

            public string Resources { get { return Path.Combine(root, "Assets", "Resources"); } }

            // What a child process printed up to the first line holding this text.
            public static string ReadUntil(Process process, string text)
            {
                // line starts empty so the first pass always reads; the matching line is kept in
                // the result, and end of output (null) ends the loop with whatever was read.
                string output = "", line = "";
                while (!line.Contains(text) && (line = process.StandardOutput.ReadLine()) != null)
                    output += line + "\n";
                return output;
            }

            /// <summary>
            /// Each target path is built by replacing from with to in the source path; folders are
            /// created first so every File.Copy has its target directory, and File.Copy throws if
            /// the target file already exists.
            /// </summary>
            public static void Copy(string from, string to)
            {
                foreach (string dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
                    Directory.CreateDirectory(dir.Replace(from, to));
                // Needed when from has no subfolders, since the loop above then creates nothing.
                Directory.CreateDirectory(to);
                foreach (string file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
                    File.Copy(file, file.Replace(from, to));
            }

            public Process Start(string program, string args, string playerData, string resources = null)
            {
                // The program is a dll beside the test binaries, run through dotnet from the
                // temporary root.
                ProcessStartInfo info = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, program) + " " + args)
                {
                    WorkingDirectory = root,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                };
                // A test can point a Player at its own resource copy; by default it uses the
                // fixture's copy.
                info.Environment["PLAYER_RESOURCES"] = resources ?? Resources;
                if (playerData != null)
                    info.Environment["PLAYER_DATA"] = Path.Combine(root, playerData);
                return Process.Start(info);
            }

            // Runs the Player on its own data folder with these commands and returns what it printed.
            public string Play(string commands)
            {
                // A new folder name per call gives each Play a fresh player data folder.
                using (Process player = Start("Player.dll", "", Guid.NewGuid().ToString("N")))
                {
                    player.StandardInput.Write(commands);
                    // Closing standard input ends the command stream, so ReadToEnd returns once
                    // the Player closes its output.
                    player.StandardInput.Close();
                    string output = player.StandardOutput.ReadToEnd();
                    player.WaitForExit();
                    return output;
                }
            }

            /// <summary>
            /// Killing the server first releases it before its folder is deleted.
            /// </summary>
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

        // Started while no server listens on its port, the Player shows the template's texts: the server-unavailable
        // message with a Retry button, and the loading screen's version line. Retry, once a server is up there, goes on.
        [Fact]
        public void OnlineStartUpReachesTheMainMenu()
        {
            // Binding to port 0 and stopping again yields a port with no listener for the Player
            // to fail against.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // A sibling copy named after the port, such as Resources51234, so the fixture's own
            // config stays unchanged.
            string resources = online.Resources + port;
            Online.Copy(online.Resources, resources);
            string config = Path.Combine(resources, "text", "configs", "ClientConfig.xml");
            // Replaces whatever port the copy holds with the free one.
            File.WriteAllText(config, Regex.Replace(File.ReadAllText(config), @"<ServerPort>\d+", "<ServerPort>" + port));
            using Process player = online.Start("Player.dll", "", Guid.NewGuid().ToString("N"), resources);
            player.StandardInput.Write("wait 4\nshow\n");
            // Stops reading at the version line, leaving the Player running and waiting for more
            // commands.
            string down = Online.ReadUntil(player, "versionNumber = ");
            using Process server = online.Start("GameServer.dll", port.ToString(), null);
            Online.ReadUntil(server, "listening on");
            server.StandardOutput.BaseStream.CopyToAsync(Stream.Null);
            player.StandardInput.Write("click UIDlgMessage OnOK\nwait 3\n" + OnlinePlayerTests.NewAvatar("alice") + "show\nquit\n");
            player.StandardInput.Close();
            string output = player.StandardOutput.ReadToEnd();
            // Only this second server is killed here; the fixture's server keeps running for other
            // tests.
            server.Kill();

            Assert.Contains("  messageText = The server is not available. Please try again later.", down);
            Assert.Contains("  okButton = Retry", down);
            Assert.Matches(@"versionNumber = Version \d", down);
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
