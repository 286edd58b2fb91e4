/*
 * Lets the user pick song files for ChangeFile_Click: ShowDialog opens the system's open-file
 * dialog, GetReturnValues gives the chosen paths, or null when the dialog was cancelled.
 */
using System.Collections.Generic;
using Microsoft.Win32;

namespace BelviVo
{
    internal sealed class FileBrowserDialog
    {
        private readonly OpenFileDialog dialog = new OpenFileDialog { Multiselect = true };
        private bool? result;

        public bool? ShowDialog()
        {
            result = dialog.ShowDialog();
            return result;
        }

        public List<string> GetReturnValues()
        {
            return result == true ? new List<string>(dialog.FileNames) : null;
        }
    }
}
