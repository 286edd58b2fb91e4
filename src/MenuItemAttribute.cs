/*
 * Gives a slider its style.
 */
using System.Windows;
using System.Windows.Controls;

namespace Catalog
{
    internal sealed class MenuItemAttribute
    {
        internal static void SaveProject(Slider slider, Style style)
        {
            // A null slider throws NullReferenceException; the style set here takes the place of
            // any implicit style.
            slider.Style = style;
        }
    }
}
