/*
 * Asks the main window for the parameters of one effect on one channel.
 */
using System.Collections.Generic;
using BelviVo;

namespace Catalog
{
    internal sealed class TextFileSet
    {
        internal static List<string> SaveProject(MainWindow window, string channel, string effect)
        {
            return window.GetVSTparams(channel, effect);
        }
    }
}
