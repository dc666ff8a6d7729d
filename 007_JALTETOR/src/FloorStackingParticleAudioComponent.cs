using Unity.Entities;

namespace JALTETOR
{
    /// <summary>
    /// The audio entities that play with an item's stacking particles.
    /// </summary>
    public struct FloorStackingParticleAudioComponent
    {
        /// <summary>
        /// One audio entity of the item's particles.
        /// </summary>
        public struct Buffer : IBufferElementData
        {
            public Entity Entity;
        }
    }
}
