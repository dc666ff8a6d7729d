using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// Lengthens the staff simulation's rigour by Duration seconds.
    /// </summary>
    public struct RigourDurationModifier : IComponentData
    {
        public float Duration;
    }
}
