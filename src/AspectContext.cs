/*
 * Exposes a single static read-only categoryHeader whose type is this same class.
 * Reads the header lines of an HTTP answer into a dictionary.
 */
using System;
using System.Collections.Generic;

namespace Catalog
{
    internal sealed class AspectContext
    {
        internal static readonly AspectContext categoryHeader;

        // Reads "Name: value" header lines after the first (status) line into the dictionary;
        // false for empty text.
        internal static bool SaveProject(string text, IDictionary<string, object> headers)
        {
            if (string.IsNullOrEmpty(text))
                return false;
            var lines = text.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (var i = 1; i < lines.Length; i++)
            {
                var colon = lines[i].IndexOf(':');
                if (colon > 0)
                    headers[lines[i].Substring(0, colon).Trim()] = lines[i].Substring(colon + 1).Trim();
            }
            return true;
        }
    }
}
