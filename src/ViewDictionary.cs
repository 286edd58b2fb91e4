/*
 * Sets whether a click on a slider's track moves the thumb straight to that point.
 */
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class ViewDictionary
    {
        internal static void SaveProject(Slider slider, bool value)
        {
            slider.IsMoveToPointEnabled = value;
        }
    }
}
