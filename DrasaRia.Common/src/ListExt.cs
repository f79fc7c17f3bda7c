/*
 * Adds an extension that yields the last N items of a sequence.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DrasaRia.Common
{
    public static class ListExt
    {
        public static IEnumerable<T> TakeLast<T>(this IEnumerable<T> source, int N)
        {
            // With 5 items and N=2, this skips 3. When N is larger than the count, it skips 0 and
            // returns everything.
            return source.Skip(Math.Max(0, source.Count() - N));
        }
    }
}
