using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The system group of the tasks that look up interactions within a static radius.
    /// </summary>
    public partial class InteractionRadiusStaticGroup : ComponentSystemGroup
    {
    }
}
