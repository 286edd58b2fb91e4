/*
 * Concatenates the string forms of three objects in order; nulls become empty, so 1, null, "x"
 * gives "1x".
 */
namespace Catalog
{
    internal sealed class TextFileInvoker
    {
        internal static string SaveProject(object plainTextPage, object htmlMessage, object subject)
        {
            return string.Concat(plainTextPage, htmlMessage, subject);
        }
    }
}
