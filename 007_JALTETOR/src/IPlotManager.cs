using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// The service that holds the campus's plots, as its users find it in the service locator.
    /// </summary>
    public interface IPlotManager
    {
        /// <summary> Adds every plot to the list. </summary>
        void GetPlotsEx(List<FloorAreaPlotInstance> plots);
    }
}
