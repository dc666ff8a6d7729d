using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Tag on a graph entity whose timed tasks are paused: the timed task systems skip it.
    /// </summary>
    public struct IComponentTimerDisabled : IComponentData
    {
    }
}
