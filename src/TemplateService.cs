/*
 * Joins a string array in order with string.Concat; null entries count as empty, while a null
 * array throws ArgumentNullException.
 */
namespace Catalog
{
    internal sealed class TemplateService
    {
        internal static string SaveProject(string[] whiteSpace)
        {
            return string.Concat(whiteSpace);
        }
    }
}
