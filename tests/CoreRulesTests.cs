using System.IO;
using Xunit;

namespace SYNETIX.Tests
{
    public class CoreRulesTests
    {
        [Fact]
        public void WriteLogLinesLandInItsFile()
        {
            string dir = Ui.NewDataFolder();
            string log = Path.Combine(dir, "logs", "test.log");
            CommonDefine.LogWriteLine("INFO", 0, "before start");
            CommonDefine.LogWriteStart(log, "test");
            CommonDefine.LogWriteLine("ERR", 5, "a line");
            CommonDefine.LogWriteStop();
            string text = File.ReadAllText(log);
            Assert.Contains("a line", text);
        }
    }
}
