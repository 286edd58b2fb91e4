/*
 * Casts an object to the Properties Settings class, throwing InvalidCastException on a type
 * mismatch.
 */
using System.Windows;
using BelviVo.Properties;

namespace Catalog
{
    internal sealed class TemplateLoader
    {
        internal static Settings SaveProject(object window)
        {
            return (Settings)window;
        }
    }
}
