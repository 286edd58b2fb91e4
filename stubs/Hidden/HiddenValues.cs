/*
 * STAND-IN for the obfuscator's store of the program's own strings and constants, which is not
 * part of this source. It decodes nothing: every lookup reads a plain table of key<TAB>value
 * lines from the file that the environment variable CATALOG_HIDDEN_VALUES names, and throws a
 * KeyNotFoundException naming the key and its kind when there is no such file or key. Strings
 * and numbers are two key spaces: a string's line writes its key with the prefix s (s8985), a
 * number's line the plain key (8116). No table ships.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Catalog
{
    internal static class HiddenValues
    {
        private static string loadedPath;

        private static Dictionary<string, string> table;

        internal static string Lookup(int key, bool text)
        {
            string value;
            if (!Table().TryGetValue((text ? "s" : "") + key.ToString(CultureInfo.InvariantCulture), out value))
                throw new KeyNotFoundException("hidden " + (text ? "string " : "number ") + key + " is not in the table that CATALOG_HIDDEN_VALUES names");
            return value;
        }

        private static Dictionary<string, string> Table()
        {
            string path = Environment.GetEnvironmentVariable("CATALOG_HIDDEN_VALUES");
            lock (typeof(HiddenValues))
            {
                if (table == null || path != loadedPath)
                {
                    Dictionary<string, string> read = new Dictionary<string, string>();
                    if (!string.IsNullOrEmpty(path) && File.Exists(path))
                    {
                        foreach (string line in File.ReadAllLines(path))
                        {
                            int tab = line.IndexOf('\t');
                            if (tab > 0)
                                read[line.Substring(0, tab)] = line.Substring(tab + 1).Replace("\\n", "\n").Replace("\\t", "\t");
                        }
                    }
                    table = read;
                    loadedPath = path;
                }
                return table;
            }
        }
    }

    /// <summary>Stand-in: the hidden strings.</summary>
    internal sealed class AddinStream
    {
        internal static string SaveProject(int key)
        {
            return HiddenValues.Lookup(key, true);
        }
    }

    /// <summary>Stand-in: the hidden whole numbers, doubles and floats.</summary>
    internal sealed partial class DialogProvider
    {
        internal static int SaveProject(int key)
        {
            return int.Parse(HiddenValues.Lookup(key, false), CultureInfo.InvariantCulture);
        }

        internal static double qr(int key)
        {
            return double.Parse(HiddenValues.Lookup(key, false), CultureInfo.InvariantCulture);
        }

        internal static float qq(int key)
        {
            return float.Parse(HiddenValues.Lookup(key, false), CultureInfo.InvariantCulture);
        }
    }
}
