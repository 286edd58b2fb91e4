/*
 * Checks that Config keeps its saved fields through two save-and-read round trips, one with
 * SaveConfig and ReadConfig and one with the XML helper and FileLayout. It also checks that
 * ActionToken reads a server configuration and an entry list, both from disk and over HTTP. Before
 * calling the code under test, each test writes a hidden-value table through Hidden.Use, so every
 * name, default and separator that code looks up comes from the test: UseConfigTable serves the
 * Config tests and UseEntryTable the ActionToken ones. NewDir gives each test its own empty
 * directory, and AssertEntries holds the entry expectations that the local and HTTP tests share.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using BelviVo;
using Xunit;

namespace Catalog.Tests
{
    public class SettingsTests
    {
        // Saved fields in ReadConfig's order, their read keys and SaveConfig's write keys. The setting
        // names are the fields' names; string 4368 names AuthorWidth while number 4368 is TempoWidth's default.
        private static readonly string[] Saved = { "TitleWide", "SingerWidth", "AuthorWidth", "ProducerWidth", "LyricWide", "ClassWidth", "ShowEV", "ShowType", "ShowClass", "ShowTone", "ShowTempo", "ShowAuthor", "ShowProducer", "ShowSinger", "ShowTitle", "SongListWidth", "SongListHeight", "ServerIP", "DeleteFolder", "MasterCode", "ForceName", "youtubesearch" };
        /// <summary>
        /// Matched to Saved by index, so both arrays must keep the same length (22) and order;
        /// ReadKeys[i] is the table key whose string is Saved[i].
        /// </summary>
        private static readonly int[] ReadKeys = { 4326, 4345, 4368, 4391, 4418, 4437, 4458, 4471, 4488, 4507, 4524, 4543, 4564, 4589, 4610, 4629, 4656, 4685, 4702, 4727, 4748, 4767 };
        private static readonly Dictionary<int, string> WriteKeys = new Dictionary<int, string> {
            { 4794, "AuthorWidth" }, { 4819, "SingerWidth" }, { 4844, "TitleWide" }, { 4865, "ProducerWidth" }, { 4894, "LyricWide" }, { 4915, "ClassWidth" },
            { 4938, "ShowAuthor" }, { 4961, "ShowProducer" }, { 4988, "ShowSinger" }, { 5011, "ShowTitle" }, { 5032, "SongListWidth" }, { 5061, "SongListHeight" },
            { 5092, "ShowType" }, { 5111, "ShowClass" }, { 5132, "ShowTone" }, { 5151, "ShowTempo" }, { 5172, "ShowEV" }, { 5187, "ForceName" },
            { 5208, "ServerIP" }, { 5227, "DeleteFolder" }, { 5254, "MasterCode" }, { 5277, "youtubesearch" } };

        // Constructor defaults are their keys; file name, "=" separator, two parts per line.
        private static void UseConfigTable()
        {
            var strings = new Dictionary<int, string> { { 5306, "ip0" }, { 5325, "code0" }, { 4293, "settings.txt" } };
            var numbers = new Dictionary<int, object> { { 4112, 1 }, { 4116, 0 }, { 4120, (int)'=' }, { 4124, 2 }, { 4128, 0 }, { 4336, -1 } };
            // Keys 4344, 4348, … 4428 (22 keys) each hold their own number, so a default read back
            // looks like 4368 and can't be mistaken for the values from 100 upward that the
            // round-trip test sets.
            for (int k = 4344; k <= 4428; k += 4) numbers[k] = k;
            // Each saved field gets its name under its read key, and number keys 4248, 4252, …
            // 4332, one per field in Saved order, are all set to 1.
            for (int i = 0; i < Saved.Length; i++) { strings[ReadKeys[i]] = Saved[i]; numbers[4248 + 4 * i] = 1; }
            foreach (var w in WriteKeys) strings[w.Key] = w.Value + "=";
            // Writes the table and points the environment variable at it; every caller does this
            // before constructing any Config.
            Hidden.Use(strings, numbers);
        }

        /// <summary>
        /// Makes a new, empty directory under the temp folder on each call and returns it with a
        /// trailing separator; the tests pass this string unchanged to the code under test.
        /// </summary>
        private static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "catalog-settings-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(dir);
            return dir + Path.DirectorySeparatorChar;
        }

        [Fact]
        public void ConfigReadAfterWriteKeepsSavedFieldsAndDefaults()
        {
            UseConfigTable();
            string dir = NewDir();
            Config written = new Config();
            int n = 100;
            foreach (string name in Saved)
            {
                // GetField(name) finds public fields only, so each entry of Saved must name a
                // public field of Config, or the next line throws on null.
                var f = typeof(Config).GetField(name);
                // Int fields get 100, 101, 102, … in Saved order, and every other field gets its
                // own name plus "-value", so no two saved values match.
                f.SetValue(written, f.FieldType == typeof(int) ? (object)n++ : name + "-value");
            }
            // Neither field is in Saved; giving both the value 77 lets the check below show that
            // they don't come through the round trip and read back as the constructor's defaults.
            written.SongNumWidth = written.ShowLyric = 77;
            written.SaveConfig(dir);

            Config read = new Config();
            // A fresh Config reads the same directory, so each match below comes from the file and
            // not from the object that wrote it.
            read.ReadConfig(dir);

            foreach (string name in Saved)
                Assert.Equal(typeof(Config).GetField(name).GetValue(written), typeof(Config).GetField(name).GetValue(read));
            Config defaults = new Config();
            foreach (string name in new[] { "SongNumWidth", "E_VWidth", "TypeWidth", "ToneWidth", "TempoWidth", "ShowLyric" })
                Assert.Equal(typeof(Config).GetField(name).GetValue(defaults), typeof(Config).GetField(name).GetValue(read));
        }

        [Fact]
        public void SettingsWrittenAtCloseAreReadAtStart()
        {
            UseConfigTable();
            string dir = NewDir();
            Config saved = new Config();
            saved.ShowEV = 0;
            saved.ShowTitle = 1;
            saved.SongListWidth = 1234;
            saved.DeleteFolder = "gone";
            // The object reaches dir through the XML helper rather than through SaveConfig.
            files.IO.Xml.ObjectToFile(saved, dir);

            Config config = new Config();
            // FileLayout.SaveProject fills config from what dir holds; the asserts check a 0, a 1,
            // a width and a string set above.
            FileLayout.SaveProject(config, dir);

            Assert.Equal(0, config.ShowEV);
            Assert.Equal(1, config.ShowTitle);
            Assert.Equal(1234, config.SongListWidth);
            Assert.Equal("gone", config.DeleteFolder);
        }

        private static void UseEntryTable(string methodPath)
        {
            Hidden.Use(strings: new Dictionary<int, string> {
                { 10556, "ID" }, { 10567, "Keywords" }, { 6441, "ALL" }, { 10504, "pw-default" }, { 10531, "code-default" },
                { 388, "/" }, { 6431, "valid" }, { 6436, "invalid" },
                { 10570, "ftp://127.0.0.1/" }, { 10615, "RETR" }, { 10624, "user" }, { 10631, "pwd" }, { 10648, methodPath } },
                numbers: new Dictionary<int, object> { { 10140, 45 }, { 10152, (int)'|' } });
        }

        /// <summary>
        /// Holds three entries: ID 7 with one dated keyword and one undated, ID 8 with no content,
        /// and ID 9 with one dated keyword. AssertEntries expects ID 8 to be dropped and "50%" to
        /// come back as the table's "ALL".
        /// </summary>
        private const string Entries =
            "<Entries>\n" +
            "  <ID n=\"7\"><Keywords from=\"2015-7-4\" to=\"2015-07\">love</Keywords>\n" +
            "    <Keywords>50%</Keywords>\n" +
            "  </ID>\n" +
            "  <ID n=\"8\"/>\n" +
            "  <ID n=\"9\">\n    <Keywords on=\"1901-01-31\">rock</Keywords>\n  </ID>\n" +
            "</Entries>\n";

        /// <summary>
        /// Dates come back as yyyymmdd numbers, so "2015-7-4" gives 2015*10000 + 7*100 + 4 =
        /// 20150704, while the month-only "2015-07" adds no key.
        /// </summary>
        private static void AssertEntries(List<TextFileLoader> entries)
        {
            Assert.Equal(new[] { "7", "9" }, entries.Select(e => e.id));
            Assert.Equal(new[] { "love", "ALL" }, entries[0].keywords);
            Assert.Equal(new long[] { 20150704 }, entries[0].dateKeys);
            Assert.Equal(new[] { "rock" }, entries[1].keywords);
            Assert.Equal(new long[] { 19010131 }, entries[1].dateKeys);
        }

        [Fact]
        public void ActionTokenReadsConfigurationDefaultsAndVersionTag()
        {
            UseEntryTable("http://");
            string dir = NewDir();
            string path = Path.Combine(dir, "server.xml");
            // Contains empty password elements, a non-numeric KeepAlive, and paths split by '|'
            // with a {ConfigDir} placeholder; each is checked below against the table's values.
            File.WriteAllText(path, "<Config><Version>v2_1-b</Version><IsPasswordRequired></IsPasswordRequired>" +
                "<RequirePassword></RequirePassword><IsCodeRequired>yes</IsCodeRequired><KeepAlive>abc</KeepAlive>" +
                "<ServerPath>{ConfigDir}|sub|entries.xml</ServerPath><ServerPathLocalDrive>local.xml</ServerPathLocalDrive></Config>");

            ClientAttribute c = ActionToken.LoadConfigurationFromFile(path);

            Assert.True(c.loaded);
            Assert.Equal("v2_1-b", c.version);
            // "v2_1-b" is tagged with the table's "valid", and "2.0" later with "invalid"; the
            // test fixes only these two outcomes.
            Assert.Equal("valid", c.versionTag);
            // Both empty password elements fall back to the table's "pw-default", while
            // IsCodeRequired keeps its own text.
            Assert.Equal("pw-default", c.isPasswordRequired);
            Assert.Equal("pw-default", c.requirePassword);
            Assert.Equal("yes", c.isCodeRequired);
            // "abc" is not a number, so keepAlive takes 45 from table key 10140; the second file's
            // "30" is read as is.
            Assert.Equal(45, c.keepAlive);
            string configDir = new FileInfo(path).DirectoryName;
            // Both paths come back under the directory of server.xml joined with "/"; for
            // "{ConfigDir}|sub|entries.xml" the expected value is that directory plus
            // "/entries.xml".
            Assert.Equal(configDir + "/entries.xml", c.serverPath);
            Assert.Equal(configDir + "/local.xml", c.serverPathLocalDrive);

            File.WriteAllText(path, "<Config><Version>2.0</Version><KeepAlive>30</KeepAlive></Config>");
            c = ActionToken.LoadConfigurationFromFile(path);
            Assert.Equal("invalid", c.versionTag);
            Assert.Equal(30, c.keepAlive);
        }

        [Fact]
        public void ActionTokenReadsLocalEntryFile()
        {
            UseEntryTable("http://");
            string dir = NewDir();
            File.WriteAllText(Path.Combine(dir, "entries.xml"), Entries);
            // ServerPath is the bare name "entries.xml", and the file exists only beside
            // server.xml.
            File.WriteAllText(Path.Combine(dir, "server.xml"), "<Config><Version>1</Version><ServerPath>entries.xml</ServerPath></Config>");

            ActionToken token = new ActionToken(Path.Combine(dir, "server.xml"));

            AssertEntries(token.entries);
        }

        [Fact]
        public void ActionTokenLoadsEntryFileOverHttp()
        {
            // Binding to port 0 makes the OS pick a free port; the probe is stopped at once so
            // that HttpListener can take the same port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            using HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            string asked = null;
            // Serves one request only: it records the path and answers with Entries.
            Task serve = Task.Run(() =>
            {
                HttpListenerContext ctx = server.GetContext();
                asked = ctx.Request.Url.AbsolutePath;
                byte[] body = Encoding.UTF8.GetBytes(Entries);
                ctx.Response.OutputStream.Write(body, 0, body.Length);
                ctx.Response.Close();
            });
            UseEntryTable("http://");

            // The second argument carries host, port and path with no scheme; the server must see
            // the path /list/entries.xml.
            ActionToken token = new ActionToken("iso.xml", "127.0.0.1:" + port + "/list/entries.xml");

            // The wait only bounds how long the test blocks; if no request came, asked stays null
            // and the next assert fails.
            serve.Wait(5000);
            Assert.Equal("/list/entries.xml", asked);
            AssertEntries(token.entries);
        }
    }
}
