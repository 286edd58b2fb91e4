/*
 * Mirrors the strict test: only a strictly greater first DiskTable value takes the first branch,
 * equal values compare as 0 and smaller ones take the else result.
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
			if (DiskTable.SongNum(MemorySettings.AsSong(x)) > DiskTable.SongNum(MemorySettings.AsSong(y)))
				return DialogProvider.SaveProject(8952);

			else if (DiskTable.SongNum(MemorySettings.AsSong(x)) == DiskTable.SongNum(MemorySettings.AsSong(y)))
				return 0;

			else
				return DialogProvider.SaveProject(8956);
		}
	}
}
