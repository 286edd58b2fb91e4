/*
 * Mirrors the strict test: only a strictly greater first DiskTable value takes the first branch,
 * and equal values fall through to the else result.
 */
namespace Catalog
{
	using System.Collections.Generic;

	sealed class LineTree<A> : IComparer<A>
	{
		public LineTree()
		{
		}

		public int Compare(A x, A y)
		{
			if (DiskTable.SaveProject(MemorySettings.SaveProject(x)) > DiskTable.SaveProject(MemorySettings.SaveProject(y)))
				return DialogProvider.SaveProject(8952);

			else
				return DialogProvider.SaveProject(8956);
		}
	}
}
