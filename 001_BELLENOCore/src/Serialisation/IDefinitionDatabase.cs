/*
 * Contracts for fetching definitions by a long key, and for objects carrying an int ID and a name.
 */
using System.Collections.Generic;

namespace BELLENO.Core.Serialisation
{
    public interface IDefinitionDatabase<T>
    {
        T Find(long id);

        bool TryGetValue(long id, out T result);

        IEnumerable<T> Definitions { get; }
    }

    public interface IObjectWithID
    {
        int    ID   { get; }
        string name { get; }
    }
}
