/*
 * Holds one static read-only field, categoryHeader, typed as this sealed class. SaveProject loads
 * the settings file in a folder into a Config.
 */
using BelviVo;

namespace Catalog
{
    internal sealed class FileLayout
    {
        protected internal static readonly FileLayout categoryHeader;

        internal static void SaveProject(Config config, string dir)
        {
            config.ReadConfig(dir);
        }
    }
}
