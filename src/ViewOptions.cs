/*
 * Sorts arrays in place by their IComparable order: Sort runs a recursive quicksort over an
 * inclusive range whose bounds come from DialogProvider.SaveProject, and ParallelSort passes a
 * range built the same way to BuildDomain.
 */
using System;

namespace Catalog
{
    internal sealed partial class ViewOptions
    {
        internal static void Sort<A>(A[] items) where A : IComparable<A> {
            QuickSort<A>(items, DialogProvider.SaveProject(8220), items.Length - DialogProvider.SaveProject(8224));
        }

        internal static void ParallelSort<A>(A[] items) where A : IComparable<A> {
            BuildDomain<A>(items, DialogProvider.SaveProject(8228), items.Length - DialogProvider.SaveProject(8232));
        }

        /// <summary>
        /// A range whose right bound is not past its left needs no work; otherwise the ranges on
        /// each side of the index Partition returns are sorted separately.
        /// </summary>
        private static void QuickSort<A>(A[] items, int left, int right) where A : IComparable<A> {
            if (right > left) {
                int pivotIndex = Partition<A>(items, left, right);
                QuickSort<A>(items, left, pivotIndex - DialogProvider.SaveProject(8236));
                QuickSort<A>(items, pivotIndex + DialogProvider.SaveProject(8240), right);
            }
        }

        /// <summary>
        /// The parallel form of QuickSort: the two sides of the partition are sorted at the same
        /// time, since they never touch the same items.
        /// </summary>
        private static void BuildDomain<A>(A[] items, int left, int right) where A : IComparable<A> {
            if (right > left) {
                int pivotIndex = Partition<A>(items, left, right);
                System.Threading.Tasks.Parallel.Invoke(
                    () => BuildDomain<A>(items, left, pivotIndex - DialogProvider.SaveProject(8236)),
                    () => BuildDomain<A>(items, pivotIndex + DialogProvider.SaveProject(8240), right));
            }
        }

        private static void Swap<A>(A[] items, int first, int second) {
            A temp = items[first];
            items[first] = items[second];
            items[second] = temp;
        }

        /// <summary>
        /// Takes the middle element as pivot and parks it at left, then gathers the items smaller
        /// than the pivot into a block next to left that ends at store; the final swap puts the
        /// pivot at store, after all the smaller items, and that index is returned.
        /// </summary>
        private static int Partition<A>(A[] items, int left, int right) where A : IComparable<A> {
            int middle = (right + left) / DialogProvider.SaveProject(8260);
            A pivot = items[middle];
            Swap<A>(items, left, middle);
            int store = left;
            for (int i = left + DialogProvider.SaveProject(8264); i <= right; i += DialogProvider.SaveProject(8276)) {
                if (items[i].CompareTo(pivot) < DialogProvider.SaveProject(8268)) {
                    store += DialogProvider.SaveProject(8272);
                    Swap<A>(items, i, store);
                }
            }
            Swap<A>(items, left, store);
            return store;
        }
    }
}
