/*
 * The record of effect parameter changes the main window keeps (its field pi): GeneratorVersion is
 * the text the changes are appended to, and Save writes it to the file given at creation while the
 * code handed in is the master code (as the window's other commands require).
 */
using System.IO;

namespace BelviVo
{
    internal sealed class VstParamLog
    {
        private readonly string path;

        public string GeneratorVersion = string.Empty;

        public VstParamLog(string path)
        {
            this.path = path;
        }

        public void Save(string code, string masterCode)
        {
            if (code == masterCode)
            {
                File.WriteAllText(path, GeneratorVersion);
            }
        }
    }
}
