/*
 * Writes the window's settings at close into the folder that start reads them from
 * (Config.SaveConfig; FileLayout.SaveProject reads them back with Config.ReadConfig).
 */
using BelviVo;

namespace files.IO
{
    internal sealed class Xml
    {
        internal static void ObjectToFile(Config config, string dir)
        {
            config.SaveConfig(dir);
        }
    }
}
