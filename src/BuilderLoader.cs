/*
 * Groups three strings of one link entry: the title it belongs to, the link, and a second text;
 * the constructor assigns each by name, although childMessage is declared before query.
 */
namespace Catalog
{
    internal sealed class BuilderLoader
    {
        public string categoryHeader;
        public string childMessage;
        public string query;
        
        public BuilderLoader(string item1, string item2, string item3)
        {
            categoryHeader = item1;
            query = item2;
            childMessage = item3;
        }
    }
}
