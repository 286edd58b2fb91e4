/*
 * Compares the Value that ConditionList.SaveProject reads from each item directly; equal and
 * smaller values both take the else result.
 */
namespace Catalog
{
	using System.Collections.Generic;

	sealed class PackageList<A> : IComparer<A>
	{
		public PackageList()
		{
		}

		public int Compare(A x, A y)
		{
			if (ConditionList.SaveProject(x).Value > ConditionList.SaveProject(y).Value)
			{
				return DialogProvider.SaveProject(8960);
			}

			else
			{
				return DialogProvider.SaveProject(8964);
			}
		}
	}
}
