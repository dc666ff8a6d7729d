using System.Collections;
using System.Collections.Generic;

namespace JALTETOR.GameLevelEditor
{
    /// <summary>
    /// A read-only view of the level editor's plots.
    /// </summary>
    public class ReadOnlyPlotCollection : IEnumerable<GenericPlot>
    {
        private readonly List<GenericPlot> _plots;

        public ReadOnlyPlotCollection(List<GenericPlot> plots)
        {
            // Keeps the caller's list rather than a copy, so later changes to it show through this
            // view.
            _plots = plots;
        }

        public IEnumerator<GenericPlot> GetEnumerator() => _plots.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
