/*
 * Bundles seven public string fields, an int kj and a bool kk into a mutable struct, which is
 * copied by value on assignment.
 */
namespace Catalog
{
    internal struct ClientAttribute
    {
        public string categoryHeader;

        public string query;

        public string childMessage;

        public string captionHandle;

        public string generatorAvailable;

        public string activeWrapper;

        public int kj;

        public string versionCache;

        public bool kk;
    }
}
