/*
 * Declares only a read-only static categoryHeader field of its own class type; SaveProject loads
 * the effects window's view.
 */
namespace Catalog
{
    internal sealed class ClientInfo
    {
        internal static readonly ClientInfo categoryHeader;

        internal static void SaveProject(DomainSettings window)
        {
            window.InitializeComponent();
        }
    }
}
