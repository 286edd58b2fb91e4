using System.IO;
using BelviVo;
using Xunit;

namespace Catalog.Tests
{
    public class WindowsTests
    {
        // SetVSTParam appends each change to pi.GeneratorVersion and saves it; the file is
        // written only while the code handed in is the master code.
        [Fact]
        public void ParamLogSavesOnlyWithMasterCode()
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, "old");
            var log = new VstParamLog(path) { GeneratorVersion = "-3-0.50" };
            log.Save("other", "master");
            Assert.Equal("old", File.ReadAllText(path));
            log.Save("master", "master");
            Assert.Equal("-3-0.50", File.ReadAllText(path));
            File.Delete(path);
        }
    }
}
