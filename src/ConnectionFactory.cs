/*
 * Collates singerKey text under ru-RU rules with the second item passed first, which
 * reverses the direction; the CompareOptions value comes from DialogProvider.
 */
namespace Catalog
{
	using System.Collections.Generic;
	using System.Globalization;

	sealed class ConnectionFactory<A> : IComparer<A>
	{
		CompareInfo _iCompareInfo = CompareInfo.GetCompareInfo("ru-RU");

		public ConnectionFactory()
		{
		}

		public int Compare(A x, A y)
		{
			return this.CompareItems(x, y);
		}

		private int CompareItems(object d, object e)
		{
			return _iCompareInfo.Compare(MemorySettings.AsSong(e).singerKey, MemorySettings.AsSong(d).singerKey, (CompareOptions)DialogProvider.SaveProject(8924));
		}
	}
}
