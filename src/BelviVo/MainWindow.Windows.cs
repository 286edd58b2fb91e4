/*
 * The main window's members that only the other windows use: pi records the effect
 * parameter changes that SetVSTParam receives from VstParamsWindow.
 */
using System;
using System.IO;

namespace BelviVo
{
    public partial class MainWindow
    {
        private VstParamLog pi = new VstParamLog(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VSTparams.txt"));
    }
}
