/*
 * Compares the items' authorKey strings; case is ignored only when the DialogProvider value is
 * non-zero, and a null string sorts before any non-null one.
 */
namespace Catalog
{
	using Catalog;
	using System.Collections.Generic;

	sealed class TextFile<A> : IComparer<A>
	{

		public TextFile()
		{
		}

		public int Compare(A x, A y)
		{
			return this.CompareItems(x, y);
		}

		private int CompareItems(object d, object e)
		{
			return string.Compare(MemorySettings.AsSong(d).authorKey, MemorySettings.AsSong(e).authorKey, DialogProvider.SaveProject(8928) != 0);
		}
	}
}
