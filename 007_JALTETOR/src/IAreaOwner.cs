using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary>
    /// An activity owner that stands in floor areas: the activity tables index its activities by those areas.
    /// </summary>
    public interface IAreaOwner
    {
        IReadOnlyList<FloorAreaInstance> CurrentAreas { get; }
    }
}
