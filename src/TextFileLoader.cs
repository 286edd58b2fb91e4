/*
 * One entry read by ActionToken: its id, its keywords and the date keys (yyyymmdd) of its keyword
 * attributes.
 */
using System.Collections.Generic;

namespace Catalog
{
    internal sealed class TextFileLoader
    {
        public List<long> dateKeys;

        public List<string> keywords;

        public string id;
    }
}
