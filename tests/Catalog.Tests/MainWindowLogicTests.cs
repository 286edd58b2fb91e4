using Xunit;

namespace Catalog.Tests
{
    /// <summary>
    /// The main window's logic that runs without WPF.
    /// </summary>
    public class MainWindowLogicTests
    {
        /// <summary>
        /// The command text the window sends for a queue insert and for a message: the command
        /// name, then each argument, separated by ':'.
        /// </summary>
        [Fact]
        public void CommandTextJoinsNameAndArgumentsWithColons()
        {
            CommandParam param = new CommandParam();

            Assert.Equal("CMD_QUEUE_EXCLUDEPLAY:12:Love;Part:pop\n:CMD_47098",
                param.CommandProvider("CMD_QUEUE_EXCLUDEPLAY", "12:Love;Part:pop\n", "CMD_47098"));
            Assert.Equal("CMD_21047:Happy birthday", param.CommandProvider("CMD_21047", "Happy birthday"));
        }
    }
}
