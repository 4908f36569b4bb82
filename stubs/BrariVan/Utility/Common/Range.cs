// Placeholder written by helper/server; owner: helper/client
// Stand-in for the client utilities' range of values (BrariVan.Utility.Common).
using System;

namespace BrariVan.Utility.Common
{
    /// <summary>The values from Start to End.</summary>
    public class Range<T> where T : IComparable<T>
    {
        public Range(T start, T end)
        {
            Start = start;
            End = end;
        }

        public T Start { get; private set; }

        public T End { get; private set; }

        /// <summary>Whether the value lies from Start to End (both included).</summary>
        public bool Contains(T value)
        {
            return Start.CompareTo(value) <= 0 && value.CompareTo(End) <= 0;
        }

        /// <summary>Whether the two ranges share a value (with inclusive, touching ends count).</summary>
        public bool Overlaps(Range<T> other, bool inclusive)
        {
            if (other == null)
            {
                return false;
            }
            int a = Start.CompareTo(other.End);
            int b = other.Start.CompareTo(End);
            return inclusive ? a <= 0 && b <= 0 : a < 0 && b < 0;
        }
    }
}
