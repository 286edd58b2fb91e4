/*
 * Concatenates the string forms of two objects; a null argument contributes nothing to the result.
 */
namespace Catalog
{
    internal sealed class XmlFileSerializer
    {
        internal static string SaveProject(object plainTextPage, object htmlMessage)
        {
            return string.Concat(plainTextPage, htmlMessage);
        }
    }
}
