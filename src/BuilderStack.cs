/*
 * Compares items by their singerKey text with Russian-culture collation and options from
 * DialogProvider; Compare forwards to CompareItems, which boxes value-type items as object.
 */
namespace Catalog
{
	using System.Collections.Generic;
	using System.Globalization;

	sealed class BuilderStack<A> : IComparer<A>
	{

		CompareInfo _iCompareInfo = CompareInfo.GetCompareInfo("ru-RU");

		public BuilderStack()
		{
		}

		public int Compare(A x, A y)
		{
			return this.CompareItems(x, y);
		}

		private int CompareItems(object d, object e)
		{
			return _iCompareInfo.Compare(MemorySettings.AsSong(d).singerKey, MemorySettings.AsSong(e).singerKey, (CompareOptions)DialogProvider.SaveProject(8920));
		}
	}
}
