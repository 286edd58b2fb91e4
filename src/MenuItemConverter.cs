/*
 * The file chooser of the upload command: SaveProject shows the system's open-file dialog, rp
 * gives the path chosen there, or an empty string when the dialog was cancelled.
 */
using Microsoft.Win32;

namespace Catalog
{
    internal sealed class MenuItemConverter
    {
        private string path = string.Empty;

        internal void SaveProject()
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == true)
                path = dialog.FileName;
        }

        internal string rp()
        {
            return path;
        }
    }
}
