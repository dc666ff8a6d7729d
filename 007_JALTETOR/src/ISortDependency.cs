using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// A list filter that depends on sorters: the sort filter UI gives it a row for each of those sorters.
    /// </summary>
    public interface ISortDependency
    {
        ICollection<string> DependentSorterKeys { get; }
    }
}
