/*
 * Compares the items' titleKey text with Russian-culture collation, using options read from
 * DialogProvider, so letter order follows ru-RU rules instead of raw character codes.
 */
namespace Catalog
{
	using System.Collections.Generic;
	using System.Globalization;

	sealed class TemplateToken<A> : IComparer<A>
	{
		CompareInfo _iCompareInfo = CompareInfo.GetCompareInfo("ru-RU");

		public TemplateToken()
		{
		}

		public int Compare(A x, A y)
		{
			return this.CompareItems(x, y);
		}

		private int CompareItems(object d, object e)
		{
			return _iCompareInfo.Compare(MemorySettings.AsSong(d).titleKey, MemorySettings.AsSong(e).titleKey, (CompareOptions)DialogProvider.SaveProject(8912));
		}
	}
}
