/*
 * Compares the strings XmlFileConverter.SaveProject returns for each item after lowercasing and
 * trimming them, so case and surrounding whitespace do not affect the order.
 */
namespace Catalog
{
	using System;
	using System.Collections.Generic;

	sealed class FunctionConverter<A> : IComparer<A>
	{

		public FunctionConverter()
		{
		}

		public int Compare(A x, A y)
		{
			string d = XmlFileConverter.SaveProject(MemorySettings.AsSong(x)).ToLower().Trim();
			string e = XmlFileConverter.SaveProject(MemorySettings.AsSong(y)).ToLower().Trim();

			return string.Compare(d, e, DialogProvider.SaveProject(8936) != 0);
		}
	}
}
