/*
 * Bundles six public string fields into a mutable struct; its default value leaves every string
 * null.
 */
namespace Catalog
{
    internal struct DeploymentSettings
    {
        public string categoryHeader;

        public string query;

        public string childMessage;

        public string captionHandle;

        public string generatorAvailable;

        public string activeWrapper;
    }
}
