using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Tag on a character whose AI is asleep.
    /// </summary>
    public struct AIIsAsleep : IComponentData
    {
    }
}
