using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Tag on a character whose AI is running.
    /// </summary>
    public struct AIIsActive : IComponentData
    {
    }
}
