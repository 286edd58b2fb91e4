/*
 * Edits the parameters of one effect (type and name as the main window last asked for them): one
 * slider a parameter, numbered by its place in the list. A moved slider goes back through the main
 * window's SetVSTParam; Save asks the main window to save the effect's parameters (SaveVSTParam).
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Catalog;

namespace BelviVo
{
    internal sealed class VstParamsWindow : Window
    {
        private readonly MainWindow mainWindow = ResourceEditor.SaveProject(Application.Current.MainWindow);

        public VstParamsWindow(string type, string name, List<string> parameters)
        {
            Title = type + " " + name;
            SizeToContent = SizeToContent.WidthAndHeight;
            StackPanel panel = new StackPanel();
            for (int id = 0; parameters != null && id < parameters.Count; id++)
            {
                int param = id;
                panel.Children.Add(new TextBlock { Text = parameters[id] });
                Slider slider = new Slider { Minimum = 0, Maximum = 1, Width = 300 };
                slider.ValueChanged += (s, e) => mainWindow.SetVSTParam(param, e.NewValue);
                panel.Children.Add(slider);
            }
            Button save = new Button { Content = "Save" };
            save.Click += (s, e) => { mainWindow.SaveVSTParam(); Close(); };
            panel.Children.Add(save);
            Content = panel;
        }
    }
}
