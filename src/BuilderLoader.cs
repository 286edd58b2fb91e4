/*
 * Groups three strings; the constructor assigns each by name, although Item3 is declared before
 * Item2.
 */
namespace Catalog
{
    internal sealed class BuilderLoader
    {
        public string Item1;
        public string Item3;
        public string Item2;
        
        public BuilderLoader(string item1, string item2, string item3)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
        }
    }
}
