/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class; SaveProject sends a
 * command through the main window.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class CommandInfo
    {
        protected internal static readonly CommandInfo categoryHeader;

        internal static void SaveProject(MainWindow window, string command)
        {
            window.sendCommand(command);
        }
    }
}
