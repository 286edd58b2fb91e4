/*
 * Orders items by the length of the string QueueConverter.SaveProject yields for each one; the
 * sign of the length difference picks one of three DialogProvider values as the result.
 */
namespace Catalog
{
	using System.Collections.Generic;

	sealed class CommandDesigner<A> : IComparer<A>
	{

		public CommandDesigner()
		{
		}

		public int Compare(A x, A y)
		{
			return this.CompareItems(x, y);
		}

		private int CompareItems(object d, object e)
		{
			int diff = QueueConverter.SaveProject(MemorySettings.AsSong(d)).Length - QueueConverter.SaveProject(MemorySettings.AsSong(e)).Length;

			if (diff > 0)
				return DialogProvider.SaveProject(8900);

			else if (diff < 0)
				return DialogProvider.SaveProject(8904);

			else
				return DialogProvider.SaveProject(8908);
		}
	}
}
