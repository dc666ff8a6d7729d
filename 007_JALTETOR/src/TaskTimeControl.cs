using Unity.Entities;

namespace JALTETOR
{
    /// <summary> System group that updates the task timers each frame. </summary>
    public class TaskTimeControl : ComponentSystemGroup
    {
    }
}
