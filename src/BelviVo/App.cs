/*
 * The program's start: creates the main window and runs it as the application's main window.
 */
using System;
using System.Windows;

namespace BelviVo
{
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run(new MainWindow());
        }
    }
}
