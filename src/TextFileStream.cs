/*
 * Casts an object to ContentAdorner, throwing InvalidCastException when it holds another type.
 */
using BelviVo;
using System.Windows;

namespace Catalog
{
    internal sealed class TextFileStream
    {
        internal static ContentAdorner SaveProject(object p)
        {
            return (ContentAdorner)p;
        }
    }
}
