/*
 * Read-only list contracts whose GetEnumerator hides the inherited ones and returns the
 * BELLENOEnumerator struct.
 */
using System;
using System.Collections.Generic;

namespace BELLENO.Core.Utils
{
    public interface IReadOnlyListNoAlloc<T> : IReadOnlyCollection<T>, ITPSEnumerable<T>
    {
        /// <summary>
        /// IndexerName sets the indexer's property name as seen through reflection and by other
        /// .NET languages.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        T this[int index]
        {
            get;
        }

        new BELLENOEnumerator<T> GetEnumerator();

        bool Contains(T item);

        T RandomItem();

        int IndexOf(T item);

        T Find(Predicate<T> match);
    }

    public interface ITPSEnumerable<T> : global::System.Collections.IEnumerable
    {
        new BELLENOEnumerator<T> GetEnumerator();
    }
}
