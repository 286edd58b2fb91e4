/*
 * Orders by the DiskTable.SaveProject value; only a strictly smaller first value takes the first
 * branch, so a tie returns the same value as greater.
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
			if (DiskTable.SaveProject(MemorySettings.SaveProject(x)) < DiskTable.SaveProject(MemorySettings.SaveProject(y)))
				return DialogProvider.SaveProject(8944);

			else
				return DialogProvider.SaveProject(8948);
		}
	}
}
