/*
 * Tells whether two strings are equal, ordinal; two nulls are equal.
 */

namespace Catalog
{
    internal sealed class ActivityManager
    {
        internal static bool AreEqual(string a, string b)
        {
            return a == b;
        }
    }
}
