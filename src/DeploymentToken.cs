/*
 * Declares only a read-only static categoryHeader field of its own class type.
 */
namespace Catalog
{
    internal sealed class DeploymentToken
    {
        protected internal static readonly DeploymentToken categoryHeader;
    }
}
