/*
 * Collates titleKey text under ru-RU rules like its sibling, but passes the second item's text
 * first, so the comparison runs in the opposite direction.
 */
namespace Catalog
{
	using System.Collections.Generic;
	using System.Globalization;

	sealed class ReferenceConverter<A> : IComparer<A>
	{
		CompareInfo _iCompareInfo = CompareInfo.GetCompareInfo("ru-RU");

		public ReferenceConverter()
		{
		}

		public int Compare(A x, A y)
		{
			return this.CompareItems(x, y);
		}

		private int CompareItems(object d, object e)
		{
			return _iCompareInfo.Compare(MemorySettings.AsSong(e).titleKey, MemorySettings.AsSong(d).titleKey, (CompareOptions)DialogProvider.SaveProject(8916));
		}
	}
}
