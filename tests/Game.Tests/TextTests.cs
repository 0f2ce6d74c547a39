/*
 * Checks that text looked up by name exists in the repository's Text.xml, loaded through the
 * game's own StringsConfig. The first test scans source files for literal block and key pairs. The
 * second checks each error field of Protocols against the server error block. The third runs a
 * Player against the fixture's server and checks the texts shown for an empty account name and a
 * refused invite.
 */
using System.Reflection;
using System.Text.RegularExpressions;
using ClientServerCommon;
using com.weldanix.corgi.protocol;
using Xunit;

namespace Game.Tests
{
    // The strings the code asks for by name are in the shipped Text.xml, read with the game's own StringsConfig.
    public class TextTests : IClassFixture<ServerTests.Online>
    {
        readonly ServerTests.Online online;

        public TextTests(ServerTests.Online online)
        {
            this.online = online;
        }

        /// <summary>
        /// Walks up from the test binaries to the first folder holding Game.sln; if no ancestor has
        /// it, dir becomes null and the loop throws.
        /// </summary>
        static string Repo()
        {
            DirectoryInfo dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "Game.sln")))
                dir = dir.Parent;
            return dir.FullName;
        }

        /// <summary>
        /// Reads the repository's Text.xml itself, not the fixture's temporary copy.
        /// </summary>
        static StringsConfig Shipped()
        {
            Mono.Xml.SecurityParser parser = new Mono.Xml.SecurityParser();
            parser.LoadXml(File.ReadAllText(Path.Combine(Repo(), "Assets", "Resources", "text", "configs", "Text.xml")));
            StringsConfig strings = new StringsConfig();
            strings.Load(parser.ToXml());
            return strings;
        }

        // Each GetString(block, key) of the six parts whose block is a literal or a GameDefines field and whose key is
        // a literal, and each text key a TypeNameContainer registers under its section.
        [Fact]
        public void EachBlockAndKeyTheSourceNamesIsShipped()
        {
            // Group 1 is a literal block, group 2 a GameDefines field name, group 3 the key; calls
            // built any other way are not matched and so not checked.
            Regex read = new Regex(@"GetString\s*\(\s*(?:""([^""]*)""|GameDefines\.(\w+))\s*,\s*""([^""]*)""\s*\)");
            // Group 1 sets the current section; group 2 is the third literal argument of
            // RegisterType, whose middle argument must hold no comma or parenthesis.
            Regex register = new Regex(@"SetTextSectionName\(\s*""([^""]*)""\s*\)|RegisterType\(\s*""[^""]*""\s*,[^,()]*,\s*""([^""]*)""\s*\)");
            StringsConfig strings = Shipped();
            List<string> missing = new List<string>();
            int pairs = 0;
            // The "?" matches exactly one character, so only top-level folders like 001_Name are
            // scanned.
            foreach (string part in Directory.GetDirectories(Repo(), "00?_*"))
                foreach (string file in Directory.GetFiles(part, "*.cs", SearchOption.AllDirectories))
                {
                    string text = File.ReadAllText(file);
                    List<KeyValuePair<int, KeyValuePair<string, string>>> found = new List<KeyValuePair<int, KeyValuePair<string, string>>>();
                    foreach (Match m in read.Matches(text))
                    {
                        string block = m.Groups[1].Success ? m.Groups[1].Value
                            : (string)typeof(GameDefines).GetField(m.Groups[2].Value).GetValue(null);
                        found.Add(new KeyValuePair<int, KeyValuePair<string, string>>(m.Index, new KeyValuePair<string, string>(block, m.Groups[3].Value)));
                    }
                    // The section starts over per file, and matches arrive in text order, so each
                    // RegisterType takes the nearest SetTextSectionName before it, or null when
                    // there is none.
                    string section = null;
                    foreach (Match m in register.Matches(text))
                    {
                        if (m.Groups[1].Success)
                            section = m.Groups[1].Value;
                        else
                            found.Add(new KeyValuePair<int, KeyValuePair<string, string>>(m.Index, new KeyValuePair<string, string>(section, m.Groups[2].Value)));
                    }
                    foreach (KeyValuePair<int, KeyValuePair<string, string>> f in found)
                    {
                        // Skips a match when "//" appears earlier on its line, which covers
                        // commented-out calls.
                        int lineStart = text.LastIndexOf('\n', f.Key) + 1;
                        if (text.Substring(lineStart, f.Key - lineStart).Contains("//"))
                            continue;
                        pairs++;
                        if (!strings.HasString(f.Value.Key, f.Value.Value))
                            missing.Add(f.Value.Key + "/" + f.Value.Value + " (" + Path.GetFileName(file) + ":" + (text.Take(f.Key).Count(c => c == '\n') + 1) + ")");
                    }
                }

            // Guards against the scan finding almost nothing, which would let Assert.Empty pass
            // trivially.
            Assert.True(pairs > 500, "found only " + pairs + " reads");
            Assert.Empty(missing);
        }

        // ServerBusiness.PtrErrStr names a refused request's code by its Protocols field and reads that name from the
        // ServerError block.
        [Fact]
        public void EachErrorCodeTheClientNamesHasItsText()
        {
            StringsConfig strings = Shipped();
            List<string> missing = new List<string>();
            // Includes constants too; every public static int whose name starts with E_ and lacks
            // SUCCESS must have a server error text.
            foreach (FieldInfo field in typeof(Protocols).GetFields(BindingFlags.Public | BindingFlags.Static))
                if (field.FieldType == typeof(int) && field.Name.StartsWith("E_") && !field.Name.Contains("SUCCESS")
                    && !strings.HasString(GameDefines.strSrvErr, field.Name))
                    missing.Add(field.Name);

            Assert.Empty(missing);
        }

        // The register screen checks the name before sending it; the server refuses adding a rival no one is named as,
        // and the reply's text shows under the error title.
        [Fact]
        public void AnEmptyAccountNameAndARefusedRequestShowTheirTexts()
        {
            // The first OnOKClick sends an empty name to trigger the length check; then the
            // account carol is created and an unknown name is invited.
            string output = online.Play(@"wait 4
click UIDlgLogin OnJoin
click UIDlgRegister OnOKClick
show
type UIDlgRegister codeText1 carol
click UIDlgRegister OnOKClick
wait 3
click UIPnlAvtCrtLeft OnOK
wait 3
click UIPnlCartoon OnChooseProficient
wait 1
click UIPnlMainMenuLeftDown OnClickSociate
wait 1
click UIPnlSociation OnClick friendTabButton
wait 1
click UIPnlFriends OnAddClick
type UIDlgInvite nameInputCtrl nobody
click UIDlgInvite OnIDAddClick
wait 2
show
quit
");
            Assert.Contains("  textSp = The account name must be 3 to 16 characters.", output);
            Assert.Contains("  titleText = Error", output);
            Assert.Contains("  messageText = No player has this name.", output);
            // No text lookup along the way may print this marker.
            Assert.DoesNotContain("Can't find string", output);
        }
    }
}
