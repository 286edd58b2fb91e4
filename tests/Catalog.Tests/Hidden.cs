using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Catalog.Tests
{
    /// <summary>
    /// Writes a fresh hidden-value table with values the test chooses and points
    /// CATALOG_HIDDEN_VALUES at it: the strings' keys with the prefix s, the numbers' plain.
    /// The values are the test's own, never the program's.
    /// </summary>
    internal static class Hidden
    {
        internal static void Use(Dictionary<int, string> strings, Dictionary<int, object> numbers)
        {
            string path = Path.Combine(Path.GetTempPath(), "catalog-hidden-" + Guid.NewGuid().ToString("N") + ".tsv");
            List<string> lines = new List<string>();
            foreach (KeyValuePair<int, string> pair in strings)
                lines.Add("s" + pair.Key + "\t" + pair.Value);
            foreach (KeyValuePair<int, object> pair in numbers)
                lines.Add(pair.Key + "\t" + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
            File.WriteAllLines(path, lines);
            Environment.SetEnvironmentVariable("CATALOG_HIDDEN_VALUES", path);
        }
    }
}
