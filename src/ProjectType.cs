/*
 * Joins three strings in order, and C# concatenation treats null parts as empty, so "a", null, "c"
 * gives "ac".
 */
namespace Catalog
{
    internal sealed class ProjectType
    {
        internal static string SaveProject(string plainTextPage, string htmlMessage, string subject)
        {
            return plainTextPage + htmlMessage + subject;
        }
    }
}
