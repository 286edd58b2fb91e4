/*
 * Reports how many X509ChainStatus entries an array holds, as a UIntPtr; a null array throws.
 */
using System;
using System.Security.Cryptography.X509Certificates;

namespace Catalog
{
    internal sealed class MethodFactory
    {
        internal static UIntPtr SaveProject(X509ChainStatus[] ps)
        {
            return (UIntPtr)ps.Length;
        }
    }
}
