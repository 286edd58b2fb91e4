/*
 * Orders by the DiskTable.SongNum value; only a strictly smaller first value takes the first
 * branch, a tie compares as 0 and a greater one takes the else result.
 */
namespace Catalog
{
	using System.Collections.Generic;

	sealed class ServerHelper<A> : IComparer<A>
	{
		public ServerHelper()
		{
		}

		public int Compare(A x, A y)
		{
			if (DiskTable.SongNum(MemorySettings.AsSong(x)) < DiskTable.SongNum(MemorySettings.AsSong(y)))
				return DialogProvider.SaveProject(8944);

			else if (DiskTable.SongNum(MemorySettings.AsSong(x)) == DiskTable.SongNum(MemorySettings.AsSong(y)))
				return 0;

			else
				return DialogProvider.SaveProject(8948);
		}
	}
}
