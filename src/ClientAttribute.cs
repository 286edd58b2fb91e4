/*
 * Bundles seven public string fields, an int keepAlive and a bool loaded into a mutable struct,
 * which is copied by value on assignment.
 */
namespace Catalog
{
    internal struct ClientAttribute
    {
        public string version;

        public string isPasswordRequired;

        public string requirePassword;

        public string isCodeRequired;

        public string serverPath;

        public string serverPathLocalDrive;

        public int keepAlive;

        public string versionTag;

        public bool loaded;
    }
}
