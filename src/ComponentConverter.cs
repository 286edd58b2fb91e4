/*
 * Lowercases each item's XmlFileConverter.SaveProject text without trimming, then compares the
 * second against the first, which reverses the order; whitespace still counts.
 */
namespace Catalog
{
	using System;
	using System.Collections.Generic;

	sealed class ComponentConverter<A> : IComparer<A>
	{
		public ComponentConverter()
		{
		}

		public int Compare(A x, A y)
		{
			string d = XmlFileConverter.SaveProject(MemorySettings.AsSong(x)).ToLower();
			string e = XmlFileConverter.SaveProject(MemorySettings.AsSong(y)).ToLower();

			return string.Compare(e, d, DialogProvider.SaveProject(8940) != 0);
		}
	}
}
