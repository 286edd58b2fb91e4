/*
 * Compares authorKey with the second item's value first, reversing the order; case is ignored
 * only when the DialogProvider value is non-zero.
 */
namespace Catalog
{
	using System.Collections.Generic;

	sealed class ResourceCollection<A> : IComparer<A>
	{
		public ResourceCollection()
		{
		}

		public int Compare(A x, A y)
		{
			return this.CompareItems(x, y);
		}

		private int CompareItems(object d, object e)
		{
			return string.Compare(MemorySettings.AsSong(e).authorKey, MemorySettings.AsSong(d).authorKey, DialogProvider.SaveProject(8932) != 0);
		}
	}
}
