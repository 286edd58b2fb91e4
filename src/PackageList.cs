/*
 * Compares the Value that ConditionList.SaveProject reads from each item directly; equal values
 * compare as 0 and smaller ones take the else result.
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

			else if (ConditionList.SaveProject(x).Value == ConditionList.SaveProject(y).Value)
			{
				return 0;
			}

			else
			{
				return DialogProvider.SaveProject(8964);
			}
		}
	}
}
